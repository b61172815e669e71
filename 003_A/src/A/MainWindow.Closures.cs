/*
 * Groups the captured state and callbacks that MainWindow hands to delegates. LS reacts to the end
 * of a calculation: it sends the calculation's messages to the shared Messages list and updates
 * the status and the detail panel according to Calc.CalcType. ES, US and VS push strings or event
 * arguments into the same list. RS and IS write progress into the aee/aed pair, and
 * InicializarProgressBar builds IS and invokes it on the window's thread. GS, OS and HS pass a
 * document or an export job on to other helpers, and the remaining classes hold captured values
 * and expose predicates that compare an item's id or name to them. Most methods read their fields
 * without null checks, so those fields must be set before a method runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using devDept.Eyeshot.Entities;
using DevExpress.XtraBars;
using XGSLab;
using XGSLab.Classes;
using XGSLab.Controls;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
	public partial class MainWindow : DevExpress.XtraEditors.XtraForm
	{
		private sealed partial class LS
		{
			/// <summary>
			/// Window whose moApp state and helpers O and AN read and drive; both dereference it
			/// without a check, so it must be set first.
			/// </summary>
			public MainWindow gwk;

			/// <summary>
			/// Value passed to gwk.EN by AN, and only when the calculation's working form was
			/// activated.
			/// </summary>
			public bool gwm;

			/// <summary>
			/// Runs in two stages. If the scheduler is off, it first flushes the calculation's
			/// messages and applies the status and panel changes shared by groups of calculation
			/// types. Then, whether or not the scheduler is on, a switch on CalcType applies the
			/// steps for each type. For example, CPPUCalc with the scheduler off sets Status to
			/// WithResults in the first stage. In the second it activates five DBoxes groups,
			/// selects the Results page and passes WithResults to gwk.O.
			/// </summary>
			internal void O()
			{
				YB.ksx(gwk.moApp, "", -1);
				if (!gwk.moApp.Properties.Scheduler.On)
				{
					gwk.LJ();
					// Each message is reposted with its own type, code and add-only-if-new flag;
					// when the shared Messages is null, the ?. operator skips it, and the
					// calculation's own list is not cleared here.
					gwk.moApp.Calc.Messages.ForEach((System.Action<MessageEntry>)((MessageEntry x) => MainWindow.Messages?.O(x.Type, x.Code, x.Message, x.AddOnlyIfNew)));
					// Marks results for the three types that the CPPU/CPCR switch cases also
					// handle; CPPUCalcResidual gets its status only here, because its switch case
					// sets none.
					if (gwk.moApp.Calc.CalcType == CalculationType.CPPUCalc || gwk.moApp.Calc.CalcType == CalculationType.CPCRCalc || gwk.moApp.Calc.CalcType == CalculationType.CPPUCalcResidual)
					{
						gwk.moApp.Status.Value = XGSLabStatusEnum.WithResults;
					}
					// The four TSV types refresh the panel's injection points before their switch
					// cases save results.
					if (gwk.moApp.Calc.CalcType == CalculationType.TSVLineInduced || gwk.moApp.Calc.CalcType == CalculationType.TSVLinePoints || gwk.moApp.Calc.CalcType == CalculationType.TSVArea || gwk.moApp.Calc.CalcType == CalculationType.TSVLpLp)
					{
						MainWindow.DetailPanel?.RefreshInjPointsLcAcTSV(true, true);
					}
					if (gwk.moApp.Calc.CalcType == CalculationType.DebugAncho || gwk.moApp.Calc.CalcType == CalculationType.DebugProteccion)
					{
						MainWindow.DetailPanel?.ActivateGroupBox(StudyBoxes.Debug, true, true);
						MainWindow.DetailPanel?.ActivateGroupBox(StudyBoxes.Compute, true, true);
					}
					// Only DebugAncho recomputes the point-cloud scale from YSN.kze and pushes it
					// to the panel before clearing moApp.ON; DebugProteccion clears ON without
					// touching the scale.
					if (gwk.moApp.Calc.CalcType == CalculationType.DebugAncho)
					{
						YSN.O(gwk.moApp);
						gwk.moApp.PostPro.AC_Shield.ScalePointCloudView = YSN.kze(gwk.moApp);
						MainWindow.DetailPanel?.UpdateScalePCloud();
						MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.Shield, true);
						gwk.moApp.ON = false;
					}
					if (gwk.moApp.Calc.CalcType == CalculationType.DebugProteccion)
					{
						MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.Shield_A, true);
						gwk.moApp.ON = false;
					}
					// The panel boxes are made editable again once the first stage is done.
					MainWindow.DetailPanel?.ReadOnlyAllBoxes(false);
				}
				// This switch runs even when the scheduler is on, so each case that touches the
				// panel guards itself with Scheduler.On.
				switch (gwk.moApp.Calc.CalcType)
				{
				case CalculationType.CPPUCalc:
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.Scale, true);
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.Distributions, true);
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.HarmImpedance, true);
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.NetsSol, true);
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.Shield, true);
					gwk.O(PanelPages.Results);
					gwk.O(XGSLabStatusEnum.WithResults);
					break;
				case CalculationType.CPCRCalc:
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.Scale, true);
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.Distributions, true);
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.HarmImpedance, true);
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.NetsSol, true);
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.Shield, true);
					gwk.O(PanelPages.Results);
					gwk.O(XGSLabStatusEnum.WithResults);
					break;
				case CalculationType.TSVLineInduced:
					// A set FailedPostProcCalc flag is consumed here: it is reset to false and
					// this run skips the save, so the next run saves normally.
					gwk.QN(gwk.moApp.Properties.Scheduler.On);
					if (gwk.moApp.Properties.Scheduler.FailedPostProcCalc)
					{
						gwk.moApp.Properties.Scheduler.FailedPostProcCalc = false;
					}
					else
					{
						gwk.SavePostProcessingResults(EnumPPRes.Conducted, false, true, false, false);
					}
					// The results box and the AN call run only outside the scheduler; AN is also
					// skipped for the AEDTool module or when gwk.kuo(RegionCalcForm.TSV) returns
					// true.
					if (MainWindow.DetailPanel != null && !gwk.moApp.Properties.Scheduler.On)
					{
						MainWindow.DetailPanel.ActivateGroupBox(LineBoxesTSV.Results, true);
						if (gwk.moApp.Module != XGSLabModule.AEDTool && !gwk.kuo(RegionCalcForm.TSV))
						{
							gwk.AN(EnumPPRes.Conducted, false, false);
						}
						MainWindow.DetailPanel?.RefreshBinds(PanelPages.LineTSV);
					}
					break;
				case CalculationType.TSVLinePoints:
					gwk.QN(gwk.moApp.Properties.Scheduler.On);
					if (gwk.moApp.Properties.Scheduler.FailedPostProcCalc)
					{
						gwk.moApp.Properties.Scheduler.FailedPostProcCalc = false;
					}
					else
					{
						gwk.SavePostProcessingResults(EnumPPRes.Conducted, false, true, false, false);
					}
					// As in the TSVLineInduced case, the panel is updated only when it exists and
					// the scheduler is off.
					if (MainWindow.DetailPanel != null && !gwk.moApp.Properties.Scheduler.On)
					{
						MainWindow.DetailPanel.ActivateGroupBox(LineBoxesTSV.Results, true);
						if (gwk.moApp.Module != XGSLabModule.AEDTool && !gwk.kuo(RegionCalcForm.TSV))
						{
							gwk.AN(EnumPPRes.Conducted, false, false);
						}
						MainWindow.DetailPanel?.RefreshBinds(PanelPages.LineTSV);
					}
					break;
				case CalculationType.TSVArea:
					// Area sweeps reset the failed flag but, unlike the line cases, do not skip on
					// it: the save depends only on PostPro.IsEndSweep, so intermediate sweep steps
					// save nothing.
					gwk.moApp.PostPro.O(EnumPPRes.Conducted, "");
					if (gwk.moApp.Properties.Scheduler.FailedPostProcCalc)
					{
						gwk.moApp.Properties.Scheduler.FailedPostProcCalc = false;
					}
					if (gwk.moApp.PostPro.IsEndSweep)
					{
						gwk.moApp.Properties.Gui.O(PanelPages.AreaTSV);
						gwk.SavePostProcessingResults(EnumPPRes.Conducted, true, true, false, false);
					}
					break;
				case CalculationType.TSVLpLp:
					gwk.moApp.PostPro.O(EnumPPRes.Conducted, "");
					if (gwk.moApp.Properties.Scheduler.FailedPostProcCalc)
					{
						gwk.moApp.Properties.Scheduler.FailedPostProcCalc = false;
					}
					if (gwk.moApp.PostPro.IsEndSweep)
					{
						gwk.moApp.Properties.Gui.O(PanelPages.AreaTSV);
						gwk.SavePostProcessingResults(EnumPPRes.Conducted, true, true, false, false);
					}
					break;
				// Same pattern as TSVArea, with radiated results and the AreaMF page.
				case CalculationType.MFArea:
					gwk.moApp.PostPro.O(EnumPPRes.Radiated, "");
					if (gwk.moApp.Properties.Scheduler.FailedPostProcCalc)
					{
						gwk.moApp.Properties.Scheduler.FailedPostProcCalc = false;
					}
					if (gwk.moApp.PostPro.IsEndSweep)
					{
						gwk.moApp.Properties.Gui.O(PanelPages.AreaMF);
						gwk.SavePostProcessingResults(EnumPPRes.Radiated, true, true, false, false);
					}
					break;
				case CalculationType.MFLine:
					// Passes moApp.qc and the scheduler flag to gwk.O, then follows the line
					// pattern: either reset the failed flag or save radiated results.
					gwk.O(gwk.moApp.qc, gwk.moApp.Properties.Scheduler.On);
					if (gwk.moApp.Properties.Scheduler.FailedPostProcCalc)
					{
						gwk.moApp.Properties.Scheduler.FailedPostProcCalc = false;
					}
					else
					{
						gwk.SavePostProcessingResults(EnumPPRes.Radiated, false, true, false, false);
					}
					if (MainWindow.DetailPanel != null && !gwk.moApp.Properties.Scheduler.On)
					{
						MainWindow.DetailPanel.ActivateGroupBox(LineBoxesM.Results, true);
						// The Microshock region check gates only AN; for every module except
						// AEDTool, the results box and the LineMF bindings are refreshed either
						// way.
						if (gwk.moApp.Module != XGSLabModule.AEDTool)
						{
							if (!gwk.kuo(RegionCalcForm.Microshock))
							{
								gwk.AN(EnumPPRes.Radiated, false, false);
							}
							MainWindow.DetailPanel?.ActivateGroupBox(LineBoxesM.Results, true);
							MainWindow.DetailPanel?.RefreshBinds(PanelPages.LineMF);
						}
					}
					break;
				case CalculationType.EFArea:
					gwk.moApp.PostPro.O(EnumPPRes.EF, "");
					if (gwk.moApp.Properties.Scheduler.FailedPostProcCalc)
					{
						gwk.moApp.Properties.Scheduler.FailedPostProcCalc = false;
					}
					if (gwk.moApp.PostPro.IsEndSweep)
					{
						// Here the results are saved before the AreaEF page is selected, the
						// reverse of the order in the TSV and MF area cases.
						gwk.SavePostProcessingResults(EnumPPRes.EF, true, true, false, false);
						gwk.moApp.Properties.Gui.O(PanelPages.AreaEF);
					}
					break;
				case CalculationType.EFLine:
					gwk.AN(gwk.moApp.qd, gwk.moApp.Properties.Scheduler.On);
					if (gwk.moApp.Properties.Scheduler.FailedPostProcCalc)
					{
						gwk.moApp.Properties.Scheduler.FailedPostProcCalc = false;
					}
					else
					{
						gwk.SavePostProcessingResults(EnumPPRes.EF, false, true, false, false);
					}
					if (MainWindow.DetailPanel != null && !gwk.moApp.Properties.Scheduler.On)
					{
						MainWindow.DetailPanel.ActivateGroupBox(LineBoxesE.Results, true);
						if (gwk.moApp.Module != XGSLabModule.AEDTool)
						{
							if (!gwk.kuo(RegionCalcForm.ELF))
							{
								gwk.AN(EnumPPRes.EF, false, false);
							}
							if (MainWindow.DetailPanel != null && !gwk.moApp.Properties.Scheduler.On)
							{
								MainWindow.DetailPanel.ActivateGroupBox(LineBoxesE.Results, true);
								MainWindow.DetailPanel.RefreshBinds(PanelPages.LineEF);
							}
						}
					}
					break;
				// The residual case leaves HarmImpedance inactive, unlike CPPUCalc and CPCRCalc.
				case CalculationType.CPPUCalcResidual:
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.Scale, true);
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.Distributions, true);
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.NetsSol, true);
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.Shield, true);
					gwk.O(PanelPages.Results);
					break;
				// The debug cases save under the DebugAnchor or DebugShield result kind; only
				// DebugProteccion also sets the status in this stage.
				case CalculationType.DebugAncho:
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.Shield, true);
					gwk.O(PanelPages.Results);
					gwk.SavePostProcessingResults(EnumPPRes.DebugAnchor, true, true, false, false);
					break;
				case CalculationType.DebugProteccion:
					MainWindow.DetailPanel?.ActivateGroupBox(DBoxes.Shield_A, true);
					gwk.O(PanelPages.Results);
					gwk.moApp.Status.Value = XGSLabStatusEnum.WithResults;
					gwk.SavePostProcessingResults(EnumPPRes.DebugShield, true, true, false, false);
					break;
				// CTAMDCalc only opens the EM forces results box; any other type reaches default
				// and does nothing in this stage.
				case CalculationType.CTAMDCalc:
					MainWindow.DetailPanel?.ActivateGroupBox(EMForcesBoxes.Results, true);
					break;
				default:
					break;
				}
			}

			/// <summary>
			/// Closes out a calculation: if the working form was activated it passes gwm to gwk.EN,
			/// then forwards the calculation's messages to Messages, and calls gwk.LJ last.
			/// </summary>
			internal void AN()
			{
				if (gwk.moApp.Calc.WorkingFormActivated)
				{
					gwk.EN(gwm);
				}
				gwk.moApp.Calc.Messages.ForEach((System.Action<MessageEntry>)((MessageEntry x) => MainWindow.Messages?.O(x.Type, x.Code, x.Message, x.AddOnlyIfNew)));
				gwk.LJ();
			}
		}

		/// <summary>
		/// Holds three optional lists of message texts; a list left null is skipped.
		/// </summary>
		private sealed class ES
		{
			public List<string> gwn;

			public List<string> AN;

			public List<string> NN;

			public ES()
			{
			}

			/// <summary>
			/// Each gwn entry is first passed to ApplicationHost.App.O with false and then logged
			/// as an extended message. AN entries become warnings and NN entries extended messages.
			/// All use the same code from GDN.O(324660) with add-only-if-new set. Messages must be
			/// non-null whenever any list has entries.
			/// </summary>
			internal void O()
			{
				if (gwn != null)
				{
					foreach (string item in gwn)
					{
						ApplicationHost.App.O(item, false);
						MainWindow.Messages.O(MessageKind.MessageExt, GDN.O(324660), item, true);
					}
				}
				if (AN != null)
				{
					foreach (string item2 in AN)
					{
						MainWindow.Messages.O(MessageKind.Warning, GDN.O(324660), item2, true);
					}
				}
				if (NN == null)
				{
					return;
				}
				foreach (string item3 in NN)
				{
					MainWindow.Messages.O(MessageKind.MessageExt, GDN.O(324660), item3, true);
				}
			}
		}

		/// <summary>
		/// Logs each string in gwo.gjf as a warning; gwo and its list must be set before O runs.
		/// </summary>
		private sealed class US
		{
			public LTN gwo;

			public US()
			{
			}

			internal void O()
			{
				foreach (string item in gwo.gjf)
				{
					MainWindow.Messages.O(MessageKind.Warning, GDN.O(324660), item, true);
				}
			}
		}

		/// <summary>
		/// Carries one progress event into the window's progress controls.
		/// </summary>
		private sealed class RS
		{
			public MainWindow gwp;

			public System.ComponentModel.ProgressChangedEventArgs gwq;

			public RS()
			{
			}

			/// <summary>
			/// Does nothing when aee is null. Otherwise it switches aee to percent mode with a
			/// maximum of 100 and a step of 1, and, if an event is present, copies its
			/// ProgressPercentage into aed, so 45 shows as 45 of 100.
			/// </summary>
			internal void O()
			{
				if (!(gwp.aee == null))
				{
					gwp.aee.Step = 1;
					gwp.aee.PercentView = true;
					gwp.aee.Maximum = 100;
					if (gwq != null)
					{
						gwp.aed.EditValue = gwq.ProgressPercentage;
						gwp.aed.Refresh();
						// The user state text reaches XWMF.MyForm (FF.MyForm: FF is XWMF) only when
						// both the form and the state are present.
						if ((object)XWMF.MyForm != null && gwq.UserState != null)
						{
							XWMF.MyForm.AN = gwq.UserState.ToString();
						}
					}
				}
			}
		}

		/// <summary>
		/// Forwards one message event from the external library to Messages and drops it when
		/// Messages is null; gwr must be set.
		/// </summary>
		private sealed class VS
		{
			public PRIROBEXLibrary.Classes.Messages.MessageEventArgsEx gwr;

			public VS()
			{
			}

			internal void O()
			{
				if (MainWindow.Messages != null)
				{
					MainWindow.Messages.O(gwr.Type, gwr.Code, gwr.Message, gwr.AddOnlyIfNew);
				}
			}
		}

		/// <summary>
		/// Count-mode settings: gwt is the title text, gwu the maximum and AN the current value.
		/// </summary>
		private sealed class IS
		{
			public MainWindow gws;

			public string gwt;

			public int gwu;

			public int AN;

			/// <summary>
			/// A null or empty text hides the title but is still stored in Tag; percent view is
			/// off, so with AN=3 and gwu=12 aed shows 3 in the range 0..12.
			/// </summary>
			internal void O()
			{
				gws.aee.ShowTitle = !string.IsNullOrEmpty(gwt);
				gws.aee.PercentView = false;
				gws.aee.Minimum = 0;
				gws.aee.Maximum = gwu;
				gws.aee.Tag = gwt;
				gws.aed.EditValue = AN;
				gws.aed.Refresh();
			}
		}

		/// <summary>
		/// Matches a GPR item whose ID equals the captured lc_p_num_inj.
		/// </summary>
		private sealed class QS
		{
			public PpvLc gwv;

			internal bool O(GPRItems item)
			{
				return item.ID == gwv.lc_p_num_inj;
			}
		}

		/// <summary>
		/// Matches GPR items by gww's lc_p_num_inj, and elements by both the site name and the
		/// index of gwx.
		/// </summary>
		private sealed class BS
		{
			public PpvLc gww;

			public GPRItems gwx;

			internal bool O(GPRItems item)
			{
				return item.ID == gww.lc_p_num_inj;
			}

			/// <summary>
			/// The site name is compared with A.XL.FN applied to gwx.Alias; the element index is
			/// compared with gwx.IDElement only when the names match.
			/// </summary>
			internal bool O(ElementEx element)
			{
				if (element.SiteName == A.XL.FN(gwx.Alias))
				{
					return element.idx == gwx.IDElement;
				}
				return false;
			}
		}

		/// <summary>
		/// Matches result items belonging to the captured element's idx.
		/// </summary>
		private sealed class PS
		{
			public ElementEx gwy;

			internal bool O(TDResItem item)
			{
				return item.IDElement == gwy.idx;
			}
		}

		/// <summary>
		/// Passes the captured LT to DocumentsHelper.O when O runs.
		/// </summary>
		private sealed class GS
		{
			public MainWindow gwz;

			public LT gxa;

			internal void O()
			{
				gwz.DocumentsHelper.O(gxa);
			}
		}

		/// <summary>
		/// Passes the captured graph form to DocumentsHelper.O when O runs.
		/// </summary>
		private sealed class OS
		{
			public MainWindow gxb;

			public GraphForm gxc;

			internal void O()
			{
				gxb.DocumentsHelper.O(gxc);
			}
		}

		/// <summary>
		/// Picks the dictionary pair whose key == the captured BarCheckItem.
		/// </summary>
		private sealed class ZS
		{
			public BarCheckItem gxd;

			internal bool O(KeyValuePair<BarCheckItem, XGSLabModule> pair)
			{
				return pair.Key == gxd;
			}
		}

		/// <summary>
		/// O and AN compare against the IDElement of moApp.pl and moApp.pm, read at each call, so
		/// they follow changes to those; the TDResItem overload uses the captured gxf.
		/// </summary>
		private sealed class SS
		{
			public MainWindow gxe;

			public ElementEx gxf;

			internal bool O(ElementEx element)
			{
				return element.idx == gxe.moApp.pl.IDElement;
			}

			internal bool AN(ElementEx element)
			{
				return element.idx == gxe.moApp.pm.IDElement;
			}

			internal bool O(TDResItem item)
			{
				return item.IDElement == gxf.idx;
			}
		}

		/// <summary>
		/// Shares one set of captures across several segment and conductor predicates; the segment
		/// versions of O, AN and NN all read gxh[0], so gxh must hold at least one item.
		/// </summary>
		private sealed class WS
		{
			public MainWindow gxg;

			public List<int> gxh;

			public ProjectCheckError gxi;

			public Conductors gxj;

			public Conductors gxk;

			public Func<Segments, bool> gxl;

			internal bool O(Segments segment)
			{
				return segment.idx == gxh[0];
			}

			internal bool AN(Segments segment)
			{
				return segment.idx == gxh[0];
			}

			internal bool NN(Segments segment)
			{
				return segment.idx == gxh[0];
			}

			/// <summary>
			/// The conductor predicates match gxi.Index1 (O, AN) or gxi.Index2 (NN).
			/// </summary>
			internal bool O(Conductors conductor)
			{
				return conductor.idx == gxi.Index1;
			}

			internal bool XN(Segments segment)
			{
				return segment.C == gxj.ID;
			}

			internal bool AN(Conductors conductor)
			{
				return conductor.idx == gxi.Index1;
			}

			internal bool NN(Conductors conductor)
			{
				return conductor.idx == gxi.Index2;
			}

			/// <summary>
			/// True when the segment's C equals the ID of either gxj or gxk; gxj is tested first.
			/// </summary>
			internal bool FN(Segments segment)
			{
				if (segment.C != gxj.ID)
				{
					return segment.C == gxk.ID;
				}
				return true;
			}
		}

		/// <summary>
		/// Matches the segment whose idx equals the captured gxm.
		/// </summary>
		private sealed class KS
		{
			public int gxm;

			internal bool O(Segments segment)
			{
				return segment.idx == gxm;
			}
		}

		/// <summary>
		/// Adds one Line per segment to gxn through YSN, reading the window's settings via the
		/// shared WS.
		/// </summary>
		private sealed class YS
		{
			public List<Line> gxn;

			public WS gxo;

			internal void O(Segments segment)
			{
				// The settings flag NN is negated before it reaches YSN.UN; gxn and gxo must both
				// be set.
				gxn.Add(YSN.UN(YSN.O(segment, false), !gxo.gxg.moApp.Settings.NN));
			}
		}

		/// <summary>
		/// Holds an export job: exporter, window, target path, result kind and file format.
		/// </summary>
		private sealed class HS
		{
			public HTN gxp;

			public MainWindow gxq;

			public string gxr;

			public EnumCSVResults gxs;

			public XGSLabGlobals.Enums.FileFormat gxt;

			internal void O()
			{
				HTN exporter = gxp;
				// O is added to the exporter's callback before the export runs so it receives
				// progress during XN. It is never removed, so reusing the same exporter adds it
				// again.
				exporter.O = (WL)System.Delegate.Combine(exporter.O, new WL(gxq.O));
				gxp.XN(gxr, gxs, gxt);
				// After the export, a folder is passed to A.VL.EN: the project's output folder
				// when the path is null or empty, otherwise the directory of the path.
				A.VL.EN(string.IsNullOrEmpty(gxr) ? gxq.moApp.Project.OutputFolder : Path.GetDirectoryName(gxr));
			}
		}

		private sealed class MS
		{
			public ElementEx gxu;

			public Func<TDResItem, bool> gxv;

			internal bool O(TDResItem item)
			{
				return item.IDElement == gxu.idx;
			}
		}

		private sealed class TS
		{
			public GPRItems gxw;

			internal bool O(ElementEx element)
			{
				return element.idx == gxw.IDElement;
			}
		}

		/// <summary>
		/// Matches elements whose C equals the captured conductor's idx.
		/// </summary>
		private sealed class DS
		{
			public Conductors gxx;

			internal bool O(ElementEx element)
			{
				return element.C == gxx.idx;
			}
		}

		/// <summary>
		/// Matches the resistivity layer whose Idx equals gxy.
		/// </summary>
		private sealed class AW
		{
			public int gxy;

			internal bool O(SoilLayerResistivity layer)
			{
				return layer.Idx == gxy;
			}
		}

		/// <summary>
		/// Matches the resistivity layer with the same Idx as the captured thickness layer.
		/// </summary>
		private sealed class NW
		{
			public SoilLayerThickness gxz;

			internal bool O(SoilLayerResistivity layer)
			{
				return layer.Idx == gxz.Idx;
			}
		}

		/// <summary>
		/// Matches a cell whose Name equals entry gwd of NETSResults.lLineOrCableOrHybrid, read at
		/// each call; gwd must be a valid index into that list.
		/// </summary>
		private sealed class AS
		{
			public MainWindow gwc;

			public int gwd;

			public Func<NetsCell, bool> gwe;

			internal bool O(NetsCell cell)
			{
				return cell.Name == gwc.moApp.NETSResults.lLineOrCableOrHybrid[gwd];
			}
		}

		private sealed class NS
		{
			public string gwf;

			internal bool O(NetsCell cell)
			{
				return cell.Name == gwf;
			}
		}

		/// <summary>
		/// Both overloads match items whose IDElement equals the captured element's idx.
		/// </summary>
		private sealed class XS
		{
			public ElementEx gwg;

			internal bool O(TDResItem item)
			{
				return item.IDElement == gwg.idx;
			}

			internal bool O(GPRItems item)
			{
				return item.IDElement == gwg.idx;
			}
		}

		/// <summary>
		/// Sets the status bar's progress bar to count mode (IS.O): value position of max, with the
		/// text as its title; called from the CAD import's worker, so it runs on the window's thread.
		/// </summary>
		public void InicializarProgressBar(int position, int max, string text)
		{
			// The closure captures the arguments so the marshalled call can read them; Invoke
			// blocks until the window's thread has run IS.O.
			IS closure = new IS { gws = this, gwt = text, gwu = max, AN = position };
			Invoke(new System.Windows.Forms.MethodInvoker(closure.O));
		}

		/// <summary>The check the CAD import window runs on the main window once a file is read in.</summary>
		public bool ComprobarVersion()
		{
			// What the check does (its name: "check version") is in no file.
			throw new NotSupportedException("MainWindow.ComprobarVersion: the check after a CAD import is in no file.");
		}
	}
}
