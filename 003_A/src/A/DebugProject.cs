/*
 * Runs a check of the project's conductor geometry and collects what it finds as messages, errors,
 * warnings and six error flags, which together decide whether the project counts as valid. XN
 * calls RunCheck and then IsValid. RunCheck either reports that there are no conductors or goes
 * through these stages in order: the duplicate-conductor scan, gap processing, the soil-layer
 * gate, element building, the element-count limit, and the filtered checks in kws.
 * CheckElementSteps and the two duplicate-removal helpers work on the warning and error lists that
 * kws fills. RunCheck never calls Reset, so flags and lists pile up across runs until Reset clears
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using XGSLab;
using XGSLabData.db;
using XGSLabData.Classes.Support;
using XGSLabGlobals.Enums;
using ValvoZa;
using VeldaVik;
using DevExpress.LookAndFeel;
namespace A
{
	public partial class DebugProject : YIN
	{
		private bool enabled = true;

		/// <summary>
		/// When false, RunCheck records its messages without opening dialogs. It also skips the
		/// element-count question and carries on.
		/// </summary>
		private bool showDialogs = true;

		public int Counter;

		public DebugFilter Filter;

		private bool pending;

		public List<List<int>> IndexGroups;

		public List<XGSLabData.db.Segments> SegmentList;

		public List<XGSLabData.db.Conductors> ConductorList;

		private List<CheckWarning> warnings;

		private List<ProjectCheckError> errors;

		private List<LLX> doubtfulConns;

		private List<Point3D> doubtfulConnsXgl;

		private bool enableLayoutIcons;

		/// <summary>
		/// Starts true. RunCheck reads it through ffh.DebugPrj to decide on gap processing, and
		/// clears it there only when a run reaches its end.
		/// </summary>
		private bool conductorsChanged;

		/// <summary>
		/// Each of these six flags is set only by its Set method and cleared only by Reset. Any one
		/// of them being true makes IsValid return false.
		/// </summary>
		private bool genericError;

		private bool errorB;

		private bool errorC;

		private bool conductorError;

		private bool errorE;

		private bool errorF;

		public bool ShowDialogs
		{
			get
			{
				return showDialogs;
			}
			set
			{
				showDialogs = value;
			}
		}

		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		public bool ConductorsChanged
		{
			get
			{
				return conductorsChanged;
			}
			set
			{
				conductorsChanged = value;
			}
		}

		public List<CheckWarning> Warnings
		{
			get
			{
				return warnings;
			}
			set
			{
				warnings = value;
			}
		}

		public List<ProjectCheckError> Errors
		{
			get
			{
				return errors;
			}
			set
			{
				errors = value;
			}
		}

		public List<LLX> DoubtfullConns
		{
			get
			{
				return doubtfulConns;
			}
			set
			{
				doubtfulConns = value;
			}
		}

		public List<Point3D> DoubtfullConnsXgl
		{
			get
			{
				return doubtfulConnsXgl;
			}
			set
			{
				doubtfulConnsXgl = value;
			}
		}

		public bool EnableLayoutIcons
		{
			get
			{
				return enableLayoutIcons;
			}
			set
			{
				enableLayoutIcons = value;
			}
		}

		/// <summary>
		/// All lists start empty rather than null, so Reset and the check steps can call Clear and
		/// Add on them right away.
		/// </summary>
		public DebugProject(IApplication project)
			: base(project)
		{
			IndexGroups = new List<List<int>>();
			SegmentList = new List<XGSLabData.db.Segments>();
			ConductorList = new List<XGSLabData.db.Conductors>();
			warnings = new List<CheckWarning>();
			errors = new List<ProjectCheckError>();
			doubtfulConns = new List<LLX>();
			doubtfulConnsXgl = new List<Point3D>();
			conductorsChanged = true;
		}

		/// <summary>
		/// Clears messages, errors, warnings, doubtful connections and all six flags. It leaves
		/// IndexGroups, SegmentList, ConductorList and ConductorsChanged as they are.
		/// </summary>
		public void Reset()
		{
			Messages.Clear();
			Errors.Clear();
			Warnings.Clear();
			DoubtfullConns.Clear();
			DoubtfullConnsXgl.Clear();
			genericError = false;
			errorB = false;
			errorC = false;
			conductorError = false;
			errorE = false;
			errorF = false;
		}

		public void SetGenericError()
		{
			genericError = true;
		}

		public void SetErrorB()
		{
			errorB = true;
		}

		public void SetErrorC()
		{
			errorC = true;
		}

		public void SetConductorError()
		{
			conductorError = true;
		}

		public void SetErrorE()
		{
			errorE = true;
		}

		public void SetErrorF()
		{
			errorF = true;
		}

		/// <summary>IsValid and IndexGroups under the names their callers use.</summary>
		public bool kwr() => IsValid();

		public List<List<int>> fcr => IndexGroups;

		/// <summary>Runs the project check with the filter and tells whether the project came out
		/// valid (the main window goes on only then).</summary>
		public bool XN(DebugFilter filter)
		{
			// Any flags left over from an earlier run without Reset still count toward the result
			// returned here.
			RunCheck(filter);
			return IsValid();
		}

		public bool IsValid()
		{
			// Valid only when all six flags are false. For example, with only errorF set, this
			// test passes and the method returns !errorF, which is false.
			if (!genericError && !errorB && !errorC && !conductorError && !errorE)
			{
				return !errorF;
			}
			return false;
		}

		/// <summary>
		/// Always stores the message as an error-kind entry. The dialog is shown only when
		/// showDialogs is set.
		/// </summary>
		private void LogError(string message)
		{
			Messages.Add(new MessageEntry(MessageKind.AN, HFX.WF, message));
			if (showDialogs)
			{
				VL.NN(message);
			}
		}

		private void LogWarning(string message)
		{
			Messages.Add(new MessageEntry(MessageKind.O, HFX.WF, message));
			if (showDialogs)
			{
				VL.AN(message);
			}
		}

		/// <summary>
		/// The wait cursor is restored in finally, even after an early return or an exception. A
		/// caught exception is shown and logged but sets no flag.
		/// </summary>
		private void RunCheck(DebugFilter filter)
		{
			try
			{
				WaitCursor.O();
				// With no conductors, the element lists and lines are cleared, a no-geometry error
				// with zero indices is added, and the conductor flag makes the project invalid.
				if (!ffh.Project.ctx.Conductors.Local.Any())
				{
					Messages.Add(new MessageEntry(MessageKind.AN, HFX.WF, ((MainApplication)ffh).O.O(GDN.O(301908))));
					if (showDialogs)
					{
						VL.NN(((MainApplication)ffh).O.O(GDN.O(301908)));
					}
					ffh.OnElements.Clear();
					ffh.OffElements.Clear();
					ffh.Lines.O();
					SetConductorError();
					ProjectCheckError val = new ProjectCheckError(XGSLabDebugErr._CE_NO_GEOMET_COND, 0, 0, 0, 0.0, false);
					Errors.Add(val);
				}
				else
				{
					base.FN(1);
					// Each duplicate description becomes a warning message with a localized
					// prefix. Duplicates alone set no error flag.
					foreach (string item in FindDuplicateConductors(ffh))
					{
						string message = ((MainApplication)ffh).O.O(GDN.O(185481)) + item;
						Messages.Add(new MessageEntry(MessageKind.O, HFX.TF, message));
					}
					base.FN(1);
					// Gap processing runs only when the project's gap flag is on and the
					// conductors have changed since the last completed run.
					if (YB.krx(ffh).od_GapFlag && ffh.DebugPrj.ConductorsChanged)
					{
						BVN.EN(ffh);
						ffh.qh = false;
					}
					List<XGSLabData.db.SoilLayerItems> soilLayers = YB.ksh(ffh);
					// If this soil-layer test fails, the check stops here without adding an error
					// or setting a flag.
					if (!BVN.kxm(ffh, soilLayers.Count))
					{
						return;
					}
					base.FN(1);
					BuildElements();
					// Counts the on-elements for each value of S_Source, 0 and 1.
					int num = ffh.OnElements.Where((ElementEx element) => element.S_Source == 0).ToList().Count;
					int num2 = ffh.OnElements.Where((ElementEx element) => element.S_Source == 1).ToList().Count;
					// If either count is above AQX.SizeProfessional, a message quoting half the
					// limit is recorded; with a limit of 1000, the message cites 500. With dialogs
					// on, declining the question ends the run.
					if (num > AQX.SizeProfessional || num2 > AQX.SizeProfessional)
					{
						string message = ((MainApplication)ffh).O.O(GDN.O(301931), AQX.SizeProfessional / 2);
						Messages.Add(new MessageEntry(MessageKind.O, HFX.TF, message));
						if (showDialogs && !VL.O(((MainApplication)ffh).O.O(GDN.O(301931), AQX.SizeProfessional / 2)))
						{
							return;
						}
					}
					BVN.RN(ffh);
					base.FN(1);
					kws(filter);
					// These resets happen only on a complete run. Early returns leave
					// ConductorsChanged true, so the next run processes gaps again.
					ffh.pu = 0;
					ffh.DebugPrj.ConductorsChanged = false;
				}
			}
			catch (Exception ex)
			{
				if (showDialogs)
				{
					VL.O(ex);
				}
				Messages.Add(new MessageEntry(MessageKind.AN, HFX.TF, ex.Message));
			}
			finally
			{
				WaitCursor.AN();
			}
		}

		/// <summary>
		/// Lengths for conductors of type 4 and type 3 and for all segments are computed before HG
		/// builds OnElements from the first list and OffElements from the second. Any exception
		/// becomes a generic error and invalidates the project.
		/// </summary>
		public void BuildElements()
		{
			try
			{
				List<XGSLabData.db.Conductors> list = YB.ksq(ffh);
				List<XGSLabData.db.Conductors> list2 = YB.kta(ffh);
				_ = ffh.Segments.Local;
				list.Where((XGSLabData.db.Conductors conductor) => conductor.IdCondType == 4).ToList().ForEach(delegate(XGSLabData.db.Conductors conductor)
				{
					conductor.ly_L = conductor.Lenght();
				});
				list.Where((XGSLabData.db.Conductors conductor) => conductor.IdCondType == 3).ToList().ForEach(delegate(XGSLabData.db.Conductors conductor)
				{
					conductor.ly_L = conductor.Lenght();
				});
				YB.ksr(ffh).ForEach(delegate(XGSLabData.db.Segments segment)
				{
					segment.ly_L = segment.Lenght();
				});
				HG hG = new HG(ffh);
				hG.XN(list, ffh.OnElements);
				hG.FN(list2, ffh.OffElements);
				base.XN();
			}
			catch (Exception ex)
			{
				Messages.Add(new MessageEntry(MessageKind._PM_GENERIC_ERROR, HFX.SF, ex.Message));
				SetGenericError();
			}
		}

		/// <summary>
		/// Keeps the first warning of each index pair and removes every later warning with the same
		/// pair in either order. j-- offsets the shift caused by each removal; for example, (3,7),
		/// (7,3), (3,7) reduces to the first entry.
		/// </summary>
		private void RemoveDuplicateWarnings(List<CheckWarning> items)
		{
			if (items.Count() <= 1)
			{
				return;
			}
			for (int i = 0; i < items.Count() - 1; i++)
			{
				for (int j = i + 1; j < items.Count(); j++)
				{
					if (items[i].Index1 == items[j].Index1 && items[i].Index2 == items[j].Index2)
					{
						items.Remove(items[j]);
						j--;
					}
					else if (items[i].Index2 == items[j].Index1 && items[i].Index1 == items[j].Index2)
					{
						items.Remove(items[j]);
						j--;
					}
				}
			}
		}

		private void CheckElementSteps(int electrodeId, double horizontalStep, double verticalStep, double aboveSize, double belowSize, List<CheckWarning> warningList, List<ProjectCheckError> errorList)
		{
			double horizontalLength = 0.0;
			double verticalLength = 0.0;
			// The horizontal limit is min(h/2, (2/3)·h^(2/3)). For h = 8 this is min(4, 2.667) =
			// 2.667, so lengths above 2.667 give a warning and above 4.0 an error.
			double limit = Math.Min(horizontalStep / 2.0, 0.66666666666666663 * Math.Pow(horizontalStep, 0.66666666666666663));
			foreach (ElementEx item in ffh.OnElements.Where((ElementEx element) => element.IDElectrode == electrodeId).ToList())
			{
				ProjectCheckError val;
				double errorLength;
				double warningLength;
				// An element counts as above ground when the mean of its two end heights is
				// positive. Only such elements get horizontal and vertical spans computed.
				bool aboveGround = (item.ly_ze + item.ly_zs) / 2.0 > 0.0;
				if (aboveGround)
				{
					horizontalLength = FieldGeometry.O(item.ly_xs, item.ly_ys, 0.0, item.ly_xe, item.ly_ye, 0.0);
					verticalLength = FieldGeometry.O(0.0, 0.0, item.ly_zs, 0.0, 0.0, item.ly_ze);
					errorLength = aboveSize / 6.0;
					warningLength = aboveSize / 10.0;
				}
				else
				{
					errorLength = belowSize / 6.0;
					warningLength = belowSize / 10.0;
				}
				if (aboveGround)
				{
					if (horizontalLength > 1.5 * limit)
					{
						val = new ProjectCheckError(XGSLabDebugErr._CE_CONDUCTOR_STEP_TOO_FAR, item.C, 0, 0, 0.0, false, HFX.BJ);
						errorList.Add(val);
						SetConductorError();
					}
					else if (horizontalLength > limit)
					{
						CheckWarning item2 = new CheckWarning(XGSLabDebugWarn._CW_CONDUCTOR_STEP_FAR, item.C, 0, false, HFX.BJ);
						warningList.Add(item2);
					}
					// The vertical limit is min(v, 1 + v/2, 4). For v = 2 it is 2, so a warning
					// comes above 2 and an error above 3.
					if (verticalLength > 1.5 * Math.Min(verticalStep, Math.Min(1.0 + verticalStep / 2.0, 4.0)))
					{
						val = new ProjectCheckError(XGSLabDebugErr._CE_CONDUCTOR_STEP_TOO_FAR, item.C, 0, 0, 0.0, false, HFX.BJ);
						errorList.Add(val);
						SetConductorError();
					}
					else if (verticalLength > Math.Min(verticalStep, Math.Min(1.0 + verticalStep / 2.0, 4.0)))
					{
						CheckWarning item3 = new CheckWarning(XGSLabDebugWarn._CW_CONDUCTOR_STEP_FAR, item.C, 0, false, HFX.BJ);
						warningList.Add(item3);
					}
				}
				if (!aboveGround)
				{
					// Below ground, the element length dv_l is tested against the horizontal
					// limit, with the same 1.5 factor for an error.
					if (item.dv_l > 1.5 * limit)
					{
						val = new ProjectCheckError(XGSLabDebugErr._CE_CONDUCTOR_STEP_TOO_FAR, item.C, 0, 0, 0.0, false, HFX.BJ);
						errorList.Add(val);
						SetConductorError();
					}
					else if (item.dv_l > limit)
					{
						CheckWarning item4 = new CheckWarning(XGSLabDebugWarn._CW_CONDUCTOR_STEP_FAR, item.C, 0, false, HFX.BJ);
						warningList.Add(item4);
					}
				}
				// Except in the three listed modules, dv_l is also tested against size/6 for an
				// error and size/10 for a warning. A below-ground size of 3 gives 0.5 and 0.3.
				// Each failed test adds its own entry.
				if (ffh.Module != XGSLabModule.ONE_COND && ffh.Module != XGSLabModule.ONE_COND_INS && ffh.Module != XGSLabModule.SAFETY)
				{
					if (item.dv_l > errorLength)
					{
						val = new ProjectCheckError(XGSLabDebugErr._CE_CONDUCTOR_STEP_TOO_FAR, item.C, 0, 0, 0.0, false, HFX.PJ);
						errorList.Add(val);
						SetConductorError();
					}
					else if (item.dv_l > warningLength)
					{
						CheckWarning item5 = new CheckWarning(XGSLabDebugWarn._CW_CONDUCTOR_STEP_FAR, item.C, 0, false, HFX.PJ);
						warningList.Add(item5);
					}
				}
			}
		}

		/// <summary>
		/// Same as RemoveDuplicateWarnings, except that index pairs match only in the same order.
		/// </summary>
		private void RemoveDuplicateErrors(List<ProjectCheckError> items)
		{
			if (items.Count() <= 1)
			{
				return;
			}
			for (int i = 0; i < items.Count() - 1; i++)
			{
				for (int j = i + 1; j < items.Count(); j++)
				{
					if (items[i].Index1 == items[j].Index1 && items[i].Index2 == items[j].Index2)
					{
						items.Remove(items[j]);
						j--;
					}
				}
			}
		}

		/// <summary>
		/// Compares each pair of conductors once. Every later duplicate of conductor i is taken out
		/// of the working list, its ID is kept for CadManager.JN, and i is recorded once per
		/// duplicate found. The result is one summary line, or one line per conductor when detailed
		/// is set.
		/// </summary>
		public static List<string> FindDuplicateConductors(IApplication project, bool detailed = false)
		{
			List<string> list = new List<string>();
			try
			{
				bool flag = false;
				List<XGSLabData.db.Conductors> conductors = YB.ksq(project);
				List<int> duplicateIndexes = new List<int>();
				List<int> duplicateIds = new List<int>();
				for (int i = 0; i < conductors.Count(); i++)
				{
					flag = false;
					XGSLabData.db.Conductors current = conductors[i];
					for (int j = i + 1; j < conductors.Count(); j++)
					{
						XGSLabData.db.Conductors other = conductors[j];
						// Pairs that share a nonzero IDMain are never treated as duplicates.
						if (other.IDMain == current.IDMain && current.IDMain != 0 && other.IDMain != 0)
						{
							continue;
						}
						// A cheap test comes first: the Fragmentation value must be below the mean
						// of the two lengths plus HFX.AX before endpoint distances are computed.
						if (Fragmentation.O(other, current) < (current.ly_L + other.ly_L) / 2.0 + HFX.AX)
						{
							double startStart = FieldGeometry.O(other.ly_Xs, other.ly_Ys, other.ly_Zs, current.ly_Xs, current.ly_Ys, current.ly_Zs);
							double startEnd = FieldGeometry.O(other.ly_Xs, other.ly_Ys, other.ly_Zs, current.ly_Xe, current.ly_Ye, current.ly_Ze);
							double endStart = FieldGeometry.O(other.ly_Xe, other.ly_Ye, other.ly_Ze, current.ly_Xs, current.ly_Ys, current.ly_Zs);
							double endEnd = FieldGeometry.O(other.ly_Xe, other.ly_Ye, other.ly_Ze, current.ly_Xe, current.ly_Ye, current.ly_Ze);
							// Endpoints must coincide within HFX.NX, either in the same direction
							// or reversed. Type, IdCond and ly_a must also be equal.
							if ((startStart < HFX.NX && endEnd < HFX.NX) || (startEnd < HFX.NX && endStart < HFX.NX))
							{
								if (current.IdCondType == other.IdCondType && current.IdCond == other.IdCond && current.ly_a == other.ly_a)
								{
									flag = true;
									duplicateIds.Add(other.ID);
									duplicateIndexes.Add(i);
									conductors.Remove(other);
									j--;
								}
							}
						}
					}
					if (flag && detailed)
					{
						// Lists the start and end coordinates of the kept conductor, formatted
						// with HFX.EJ.
						list.Add(GDN.O(301954) + current.ly_Xs.ToString(HFX.EJ) + GDN.O(301963) + current.ly_Ys.ToString(HFX.EJ) + GDN.O(301974) + current.ly_Zs.ToString(HFX.EJ) + GDN.O(301985) + current.ly_Xe.ToString(HFX.EJ) + GDN.O(301996) + current.ly_Ye.ToString(HFX.EJ) + GDN.O(302007) + current.ly_Ze.ToString(HFX.EJ));
					}
				}
				if (project.CadManager == null)
				{
					// This throw is caught below, so it ends in an error dialog and returns the
					// lines collected so far.
					throw new Exception(GDN.O(302018));
				}
				project.CadManager.JN(duplicateIds, true, false, true);
				if (!detailed && duplicateIndexes.Count > 0)
				{
					int index = 0;
					// With more than three entries, the loop visits positions 1 through Count−3
					// and appends each index that differs from the one before it. With two or
					// three entries, only the second one is compared and appended.
					string text = GDN.O(5807) + duplicateIndexes[0] + GDN.O(3388);
					if (duplicateIndexes.Count > 3)
					{
						for (index = 1; index < duplicateIndexes.Count - 2; index++)
						{
							if (duplicateIndexes[index] != duplicateIndexes[index - 1])
							{
								text = text + duplicateIndexes[index] + GDN.O(3388);
							}
						}
					}
					else if (duplicateIndexes.Count > 1 && duplicateIndexes[index + 1] != duplicateIndexes[index])
					{
						text += duplicateIndexes[index + 1];
					}
					list.Add(text);
				}
				return list;
			}
			catch (Exception ex)
			{
				VL.O(GDN.O(302103), ex);
				return list;
			}
		}

		/// <summary>
		/// Returns false only when either material's name equals the CARBON_STEEL enum name and
		/// allowCarbonSteel is false.
		/// </summary>
		public static bool IsMaterialAllowed(bool allowCarbonSteel, string firstMaterial, string secondMaterial)
		{
			bool result = true;
			if (firstMaterial != XGSLabGlobals.Enums.MaterialType.CARBON_STEEL.ToString() && secondMaterial != XGSLabGlobals.Enums.MaterialType.CARBON_STEEL.ToString())
			{
				result = true;
			}
			else if (allowCarbonSteel)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		private XGSLabData.db.LibMaterials FindEquivalentMaterial(List<XGSLabData.db.LibMaterials> materials, XGSLabData.db.LibMaterials material)
		{
			// Returns the first material with a different ID whose description, Rho, Epsr and Mur
			// are all exactly equal, or null when there is none.
			return materials.FirstOrDefault((XGSLabData.db.LibMaterials candidate) => candidate.ID != material.ID && candidate.Description == material.Description && candidate.Rho == material.Rho && candidate.Epsr == material.Epsr && candidate.Mur == material.Mur);
		}

		/// <summary>Whether the project is run under a debug setup (the study page then may fill in the sample info).</summary>
		public bool CurrentDebug { get; set; }

		/// <summary>Whether the study page fills in the sample info (kuk) when it opens under a debug setup.</summary>
		public bool FillSampleInfo { get; set; }

		/// <summary>The number of errors the last check found (the project panel shows it as the debug total).</summary>
		public int fcq => Errors.Count;

		/// <summary>The number of errors the last check found (fcq) under the name the project panel's total box reads.</summary>
		public int TotalError => fcq;
		/// <summary>
		/// The last step of the project check: the checks the filter selects (adjacent conductors,
		/// doubtful separation, missing connections, single conductors), whose warnings and errors
		/// go to the lists (CheckElementSteps and the duplicate removals are the helpers beside it).
		/// </summary>
		private void kws(DebugFilter filter)
		{
			// Which checks run and with which steps and sizes is in no file.
			throw new NotSupportedException("DebugProject.kws: the filtered conductor checks are in no file.");
		}
		/// <summary>The main window's check handler once attached (MainWindow.ModelCheck attaches its handler to
		/// the check's messages only while this is unset, so repeated checks subscribe it once).</summary>
		public WL ffj;
	}
}
