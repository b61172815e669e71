/*
 * Moves a project's calculation data between the application's in-memory state and the tables of
 * the project's Entity Framework context; that state is the enabled and disabled elements, the GPR
 * items, the impedance items, the time-domain results and the calculation-type number. Loading
 * goes through kwq, which clears the in-memory lists and refills them in a fixed order. Impedance
 * items are looked up against the enabled elements, and time-domain results against the impedance
 * items, so each must be loaded after what it reads. Saving goes through FN(bool), which
 * bulk-inserts elements and time-domain results and adds the remaining data to the context.
 * XN(bool) and FN(bool, bool) empty the stored tables first, and the optional stopwatch times that
 * clearing.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Numerics;
using DevExpress.Utils.Extensions;
using XGSLab;
using XGSLabData.db;

namespace A;

public class FLN : YIN
{
	/// <summary>
	/// Every use is null-checked, so clearing works whether or not a stopwatch is set.
	/// </summary>
	private Stopwatch stopwatch;

	/// <summary>
	/// Loads the Elements set first, then reports whether the table holds at least one row.
	/// </summary>
	public bool XN()
	{
		ffh.Project.ctx.Elements.Load();
		return ffh.Project.ctx.Elements.Any();
	}

	public FLN(IApplication owner)
		: base(owner)
	{
	}

	private void ClearResults()
	{
		stopwatch?.Restart();
		// The stored procedure runs directly on the database, so the GPRItems set is loaded again
		// afterwards before SaveGprItems adds new rows to it.
		int num = ffh.Project.ctx.Database.ExecuteSqlCommand("EXEC LimpiarResultados");
		ffh.Project.ctx.GPRItems.Load();
	}

	/// <summary>
	/// Exceptions go to VL.O and are not rethrown, so a failure partway leaves the earlier steps
	/// done; refresh set to false only skips VQN.NN.
	/// </summary>
	public void XN(bool refresh = true)
	{
		try
		{
			ClearResults();
			BVN.O(ffh, 1.0);
			SaveGprItems();
			if (refresh)
			{
				VQN.NN(ffh);
			}
		}
		catch (Exception ex)
		{
			VL.O(ex);
		}
	}

	public void FN(bool deleteFiles = false, bool reload = true)
	{
		try
		{
			// In the ElectricArcEquipment module nothing is cleared: no table, no file and no
			// timing.
			if (ffh.Module == XGSLabGlobals.Enums.XGSLabModule.ElectricArcEquipment)
			{
				return;
			}
			Stopwatch o = stopwatch;
			if (o != null)
			{
				o.Restart();
			}
			UFX.XN(ffh.Project.ctx, "Elements", "");
			UFX.XN(ffh.Project.ctx, "GPRItems", "");
			UFX.XN(ffh.Project.ctx, "ZItems", "");
			UFX.XN(ffh.Project.ctx, "ResultVariables", "");
			UFX.XN(ffh.Project.ctx, "TDResults", "");
			// With reload set to false the emptied sets are not loaded again, so a caller reading
			// their Local collections must load them itself.
			if (reload)
			{
				ffh.Project.ctx.Elements.Load();
				ffh.Project.ctx.GPRItems.Load();
				ffh.Project.ctx.ZItems.Load();
				ffh.Project.ctx.ResultVariables.Load();
				ffh.Project.ctx.TDResults.Load();
			}
			// The files ending in ".14" are deleted only in these two modules and only when
			// deleteFiles is true. A failed delete jumps to the catch and skips the timing call.
			if ((ffh.Module == XGSLabGlobals.Enums.XGSLabModule.Perdidas_06 || ffh.Module == XGSLabGlobals.Enums.XGSLabModule.Ferroresonance) && deleteFiles)
			{
				Directory.GetFiles(ffh.Project.WorkingFolder, "*.14").ForEach(delegate(string file)
				{
					File.Delete(file);
				});
			}
			if (stopwatch != null)
			{
				GJ.O(stopwatch, "Clear project data", 1.0);
			}
		}
		catch (Exception ex)
		{
			VL.O("limpiarDatosProyecto", ex);
		}
	}

	/// <summary>
	/// Elements and time-domain results are bulk-inserted straight away. GPR items, impedance items
	/// and the calculation type are only added to or changed in the context before YB.O runs.
	/// </summary>
	public void FN(bool option = false)
	{
		try
		{
			BVN.O(ffh, 1.0);
			IN();
			SaveTDResults();
			SaveGprItems();
			SaveZItems();
			SaveCalcType();
			YB.O(ffh, false);
		}
		catch (Exception ex)
		{
			VL.O(ex);
		}
	}

	/// <summary>
	/// LoadZItems looks up elements in OnElements and LoadTDResults looks up impedance items in
	/// geg, so this order must be kept. On any exception the element, GPR and impedance lists are
	/// replaced with empty lists, CalcSaved is cleared, qs is set to 0 and false is returned.
	/// OffElements and geh are left as they are.
	/// </summary>
	public bool kwq(bool showMessage = false)
	{
		try
		{
			ffh.OnElements?.Clear();
			ffh.OffElements?.Clear();
			LoadElements();
			ffh.Results.gef?.Clear();
			LoadGprItems();
			ffh.Results.geg?.Clear();
			LoadZItems();
			if (ffh.Results.geh != null)
			{
				LoadTDResults();
			}
			LoadCalcType();
			if (showMessage)
			{
				VL.O(((MainApplication)ffh).O.O("Datos cargados correctamente."));
			}
			return true;
		}
		catch (Exception)
		{
			ffh.OnElements = new List<XGSLab.ElementEx>();
			ffh.Results.gef = new List<GPRItems>();
			ffh.Results.geg = new List<ZItems>();
			ffh.Calc.CalcSaved = false;
			ResetCalcType();
			return false;
		}
	}

	private void ResetCalcType()
	{
		ffh.qs = 0;
	}

	/// <summary>
	/// Elements are normally split by their Enabled flag, each list ordered by idx. If none is
	/// enabled, TransientLines treats every element as on. Other modules split on el_J_Re instead:
	/// with values 0, 5 and -2, the elements with 5 and -2 go on and the one with 0 goes off.
	/// </summary>
	private void LoadElements()
	{
		ffh.Project.ctx.Elements.Load();
		List<Elements> list = ffh.Project.ctx.Elements.OrderBy((Elements e) => e.idx).Where((Elements e) => e.Enabled).ToList();
		List<Elements> list2 = ffh.Project.ctx.Elements.OrderBy((Elements e) => e.idx).Where((Elements e) => !e.Enabled).ToList();
		if (list.Count == 0)
		{
			if (ffh.Module == XGSLabGlobals.Enums.XGSLabModule.TransientLines)
			{
				list = ffh.Project.ctx.Elements.OrderBy((Elements e) => e.idx).ToList();
				list2.Clear();
			}
			else
			{
				list = ffh.Project.ctx.Elements.OrderBy((Elements e) => e.idx).Where((Elements e) => Math.Abs(e.el_J_Re) > 0.0).ToList();
				list2 = ffh.Project.ctx.Elements.OrderBy((Elements e) => e.idx).Where((Elements e) => Math.Abs(e.el_J_Re) == 0.0).ToList();
			}
		}
		foreach (Elements element in list)
		{
			ffh.OnElements.Add(new ElementEx(element));
		}
		foreach (Elements element2 in list2)
		{
			ffh.OffElements.Add(new ElementEx(element2));
		}
	}

	/// <summary>
	/// The frequency for each row depends on the module. TransientLines uses F from the TDTable row
	/// at position IDTransient - 1, so IDTransient 1 takes the first row. Every other module uses
	/// the project frequency od_Fq.
	/// </summary>
	private void LoadTDResults()
	{
		ProjectVariable projectVariable = YB.krx(ffh);
		ffh.Project.ctx.TDResults.Load();
		ffh.Results.geh.Clear();
		List<TDTable> source = new List<TDTable>();
		source = ffh.Project.ctx.TDTable.ToList();
		foreach (TDResults tdResult in ffh.Project.ctx.TDResults)
		{
			double num;
			if (ffh.Module == XGSLabGlobals.Enums.XGSLabModule.TransientLines)
			{
				int index = tdResult.IDTransient - 1;
				num = source[index].F;
			}
			else
			{
				num = projectVariable.od_Fq;
			}
			double omega_freqS = num;
			// The match is on element and on the name of EnumZTyp's default value. A second match
			// makes SingleOrDefault throw, which kwq catches.
			ZItems zItems = ffh.Results.geg.SingleOrDefault((ZItems zItem) => zItem.IDElement == tdResult.IDElement && zItem.Type == default(XGSLabGlobals.Enums.EnumZTyp).ToString());
			Complex imp;
			if (zItems != null)
			{
				Complex zadd = zItems.Zadd;
				// The real part is kept and the imaginary part is recomputed by BVN.O from the
				// row's frequency, od_Fq and the stored imaginary part.
				imp = new Complex(zadd.Real, BVN.O(omega_freqS, projectVariable.od_Fq, zItems.Zadd.Imaginary, HFX.TX));
			}
			else
			{
				// When no impedance item matches, both parts of the impedance are positive
				// infinity.
				imp = new Complex(double.PositiveInfinity, double.PositiveInfinity);
			}
			XGSLab.Classes.TDResItem item = new XGSLab.Classes.TDResItem(tdResult.IDElement, tdResult.IDTransient, new Complex(tdResult.J_Re, tdResult.J_Im), new Complex(tdResult.V_Re, tdResult.V_Im), new Complex(tdResult.I_Re, tdResult.I_Im), new Complex(tdResult.E_Re, tdResult.E_Im), imp);
			ffh.Results.geh.Add(item);
		}
	}

	private void LoadGprItems()
	{
		ffh.Project.ctx.GPRItems.Load();
		ffh.Project.ctx.GPRItems.ToList().ForEach(AddGprItem);
	}

	/// <summary>
	/// Each stored item is paired with the enabled element whose idx equals IDElement and the
	/// conductor whose idx equals IDSpan. Either match can be null, and a duplicate match throws.
	/// </summary>
	private void LoadZItems()
	{
		List<Conductors> list = YB.ksq(ffh);
		ffh.Project.ctx.ZItems.Load();
		foreach (ZItems zItem in ffh.Project.ctx.ZItems)
		{
			ElementEx element = ffh.OnElements.SingleOrDefault((ElementEx e) => e.idx == zItem.IDElement);
			Conductors condutor = list.SingleOrDefault((Conductors c) => c.idx == zItem.IDSpan);
			ffh.Results.geg.Add(ZItems.Create(zItem, condutor, element));
		}
	}

	private void LoadCalcType()
	{
		ffh.Project.ctx.ResultVariables.Load();
		string calcTypeKey = XGSLab.Classes.VariableNames.CalcType.ToString();
		ResultVariables resultVariables = ffh.Project.ctx.ResultVariables.FirstOrDefault((ResultVariables r) => r.Key == calcTypeKey);
		if (resultVariables != null)
		{
			// A value that is not an integer makes int.Parse throw, and kwq then resets qs to 0.
			ffh.qs = int.Parse(resultVariables.Value.ToString());
		}
	}

	/// <summary>
	/// Enabled elements are written first, then disabled ones, each group in idx order. Change
	/// detection and validation are switched off for the bulk insert and switched back on in
	/// finally even when the insert fails.
	/// </summary>
	public void IN()
	{
		List<Elements> list = new List<Elements>();
		foreach (ElementEx item in ffh.OnElements.OrderBy((ElementEx e) => e.idx))
		{
			Elements elements = new Elements(item);
			list.Add(elements);
		}
		foreach (ElementEx item2 in ffh.OffElements.OrderBy((ElementEx e) => e.idx))
		{
			Elements elements2 = new Elements(item2);
			list.Add(elements2);
		}
		try
		{
			ffh.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
			ffh.Project.ctx.Configuration.ValidateOnSaveEnabled = false;
			XGSLabData.Extensions.DataExtensions.BulkInsert(ffh.Project.ctx, "Elements", list);
		}
		catch (Exception ex)
		{
			VL.O(ex);
		}
		finally
		{
			ffh.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
			ffh.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
		}
	}

	private void RemoveTDResults()
	{
		foreach (TDResults item in ffh.Project.ctx.TDResults.Local.ToList())
		{
			_ = ffh.Project.ctx.TDResults.Remove(item);
		}
		YB.O(ffh, false);
	}

	/// <summary>
	/// Only results whose IDElement matches an enabled element are written, grouped per element in
	/// idx order. Each result's IDFreq goes into the IDTransient column.
	/// </summary>
	private void SaveTDResults()
	{
		List<TDResults> list = new List<TDResults>();
		foreach (ElementEx item in ffh.OnElements.OrderBy((ElementEx e) => e.idx))
		{
			ElementEx elementEx = item;
			foreach (XGSLab.Classes.TDResItem tDResult in ffh.Results.geh.Where((XGSLab.Classes.TDResItem r) => r.IDElement == elementEx.idx))
			{
				TDResults item2 = CreateTDResult(elementEx, tDResult.IDFreq, tDResult.J, tDResult.V, tDResult.I, tDResult.E);
				list.Add(item2);
			}
		}
		XGSLabData.Extensions.DataExtensions.BulkInsert(ffh.Project.ctx, "TDResults", list);
	}

	/// <summary>
	/// Writes count rows for element ids 0 to count - 1, each with real parts 0 and imaginary parts
	/// 1.
	/// </summary>
	private void SaveSampleTDResults(int count = 3000)
	{
		List<TDResults> list = new List<TDResults>();
		for (int i = 0; i < count; i++)
		{
			TDResults item = new TDResults
			{
				IDElement = i,
				IDProject = 1,
				IDTransient = 1,
				E_Im = 1.0,
				E_Re = 0.0,
				I_Im = 1.0,
				I_Re = 0.0,
				J_Im = 1.0,
				J_Re = 0.0,
				V_Im = 1.0,
				V_Re = 0.0
			};
			list.Add(item);
		}
		XGSLabData.Extensions.DataExtensions.BulkInsert(ffh.Project.ctx, "TDResults", list);
	}

	private void SaveGprItems()
	{
		foreach (GPRItems item in ffh.Results.gef)
		{
			// A copy is added, so the context tracks new instances rather than the ones in
			// Results.
			GPRItems entity = new GPRItems(item);
			ffh.Project.ctx.GPRItems.Add(entity);
		}
	}

	private void SaveZItems()
	{
		foreach (ZItems item in ffh.Results.geg)
		{
			ZItems zItems = new ZItems(item);
			// Loading finds the conductor through IDSpan, so the conductor id is written there to
			// survive a save and reload.
			zItems.IDSpan = item.IDConductor;
			ffh.Project.ctx.ZItems.Add(zItems);
		}
	}

	private void SaveCalcType()
	{
		string calcTypeKey = XGSLab.Classes.VariableNames.CalcType.ToString();
		ResultVariables resultVariables = ffh.Project.ctx.ResultVariables.FirstOrDefault((ResultVariables r) => r.Key == calcTypeKey);
		// An existing row only has its value replaced; otherwise a new INT row is added for the
		// current project.
		if (resultVariables != null)
		{
			resultVariables.Value = ffh.qs.ToString();
			return;
		}
		ResultVariables item = CreateResultVariable(XGSLab.Classes.VariableNames.CalcType, ffh.qs, XGSLab.ValueTypeEnum.INT);
		ffh.Project.ctx.ResultVariables.Add(item);
	}

	private void SaveNetsResults()
	{
		// Inserts whatever NetsResults the context currently holds locally; failures go to VL.O.
		List<NetsResults> list = ffh.Project.ctx.NetsResults.Local.ToList();
		try
		{
			XGSLabData.Extensions.DataExtensions.BulkInsert(ffh.Project.ctx, "NetsResults", list);
		}
		catch (Exception ex)
		{
			VL.O(ex);
		}
	}

	/// <summary>
	/// The element supplies the project and element ids; each complex value is split into its real
	/// and imaginary columns.
	/// </summary>
	private TDResults CreateTDResult(ElementEx element, int transientId, Complex j, Complex v, Complex i, Complex e)
	{
		return new TDResults
		{
			IDProject = element.IDProject,
			IDElement = element.idx,
			IDTransient = transientId,
			J_Re = j.Real,
			J_Im = j.Imaginary,
			V_Re = v.Real,
			V_Im = v.Imaginary,
			I_Re = i.Real,
			I_Im = i.Imaginary,
			E_Re = e.Real,
			E_Im = e.Imaginary
		};
	}

	private ResultVariables CreateResultVariable(XGSLab.Classes.VariableNames name, object value, XGSLab.ValueTypeEnum type)
	{
		return new ResultVariables
		{
			IDProject = ffh.Project.IDProject,
			Key = name.ToString(),
			Value = value.ToString(),
			Type = type.ToString()
		};
	}

	private void AddGprItem(GPRItems gprItem)
	{
		// Adds a copy, so the list does not share instances with the context.
		ffh.Results.gef.Add(new GPRItems(gprItem));
	}

	/// <summary>True when a project is open (ElectrodesForm's Storage.isProject()).</summary>
	public bool isProject()
	{
		return ffh.Project != null && ffh.Project.IsOpen;
	}

	/// <summary>Fills the save buffers before the project panel drops the results (its two flags are in no file).</summary>
	public void FillSaveBuffers(bool flag1, bool flag2)
	{
		// What the save buffers hold and what the flags choose is in no file.
		throw new NotSupportedException("FLN.FillSaveBuffers: the save buffers are in no file.");
	}
	/// <summary>
	/// Saves the project as the main window's save command does (MainWindow.JN); true when the project's
	/// database holds no unsaved change afterwards (the mechanical data library then offers to update
	/// the project).
	/// </summary>
	public bool SaveDataBase()
	{
		ffh.MainWindow.JN(true);
		return ffh.Project != null && !ffh.Project.WorkingDBChanged;
	}

	/// <summary>Clears the stored results and reloads the tables (FN(deleteFiles, reload)) after a library change, under the name the mechanical data library calls.</summary>
	public void SaveProReload(bool deleteFiles, bool reload) => FN(deleteFiles, reload);
}
