/*
 * Copies transfer-impedance and long-impedance data from one network cell onto another, estimates
 * how many equations a whole network or a single cell contributes, and folds a flat list of
 * per-port results into per-cell summary rows. Each copy method adds a new header record to the
 * target cell, then clones every port of the source cell's first record in ascending port order.
 * CalculateNode fills globals.Cellsnet through EstimateEquationNumber when it is still zero, walks
 * that many result rows, and appends port rows plus cell summaries to globals.Results.
 * ReturnTypeName maps type numbers to localized display strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using XGSLab.Classes;

namespace XGSLab.BasesObjects
{
	public static partial class NetsBase
	{
		/// <summary>
		/// Port data comes from the first NetsTransImp of oc, not from trim, so oc needs at least
		/// one such record or First throws; a null trim only zeroes the header values.
		/// </summary>
		public static NetsTransImp CopyNetTransImp(NetsCell oc, NetsCell newnc, NetsTransImp trim, Globals globals)
		{
			NetsTransImp newtrim;

			if (trim == null)
				newtrim = new NetsTransImp(true)
				{
					IDCell = newnc.ID,
					Symbol = 0,
					Ze_Re = 0,
					Le = 0,
					Ce = 0
				};
			else
				newtrim = new NetsTransImp(true)
				{
					IDCell = newnc.ID,
					Symbol = trim.Symbol,
					Ze_Re = trim.Ze_Re,
					Le = trim.Le,
					Ce = trim.Ce
				};

			newnc.NetsTransImp.Add(newtrim);

			NetsTransImpPorts[] trimport = oc.NetsTransImp.First().NetsTransImpPorts.OrderBy(c => c.Port).ToList().ToArray();

			foreach (NetsTransImpPorts port in trimport)
			{
				// The port's IDTransImp is copied as is from the source port; trim is passed along
				// but the port copier does not read it.
				newtrim.NetsTransImpPorts.Add(CopyNetTransImpPorts(trim, port));
			}

			return newtrim;
		}

		public static NetsTransImpPorts CopyNetTransImpPorts(NetsTransImp trim,
			NetsTransImpPorts port)
		{
			NetsTransImpPorts newtrimport = new NetsTransImpPorts()
			{
				IDTransImp = port.IDTransImp,
				Port = port.Port,
				Tag = port.Tag,
				Phase = port.Phase,
				Vth = port.Vth,
				Z_Re = port.Z_Re,
				L = port.L,
				C = port.C
			};

			return newtrimport;
		}

		/// <summary>
		/// Same pattern as CopyNetTransImp: a null lim gives Symbol 0, and ports come from the
		/// first NetsLongImp of oc in ascending Port order.
		/// </summary>
		public static NetsLongImp CopyNetLongImp(NetsCell oc, NetsCell newnc, NetsLongImp lim, Globals globals)
		{
			NetsLongImp newlim;

			if (lim == null)
				newlim = new NetsLongImp
				{
					IDCell = newnc.ID,
					Symbol = 0
				};
			else
				newlim = new NetsLongImp
				{
					IDCell = newnc.ID,
					Symbol = lim.Symbol
				};

			newnc.NetsLongImp.Add(newlim);

			NetsLongImpPorts[] limport = oc.NetsLongImp.First().NetsLongImpPorts.OrderBy(c => c.Port).ToList().ToArray();

			foreach (NetsLongImpPorts port in limport)
			{
				newlim.NetsLongImpPorts.Add(CopyNetLongImpPorts(lim, port));
			}

			return newlim;
		}

		public static NetsLongImpPorts CopyNetLongImpPorts(NetsLongImp lim,
			NetsLongImpPorts port)
		{
			NetsLongImpPorts newlimport = new NetsLongImpPorts()
			{
				IDLongImp = port.IDLongImp,
				Port = port.Port,
				PhaseIn = port.PhaseIn,
				PhaseOut = port.PhaseOut,
				Vth = port.Vth,
				Z_Re = port.Z_Re,
				L = port.L,
				C = port.C
			};

			return newlimport;
		}

		/// <summary>
		/// The three ref counters are reset to zero and then summed per cell class; the total
		/// weights them 1, 2 and 3. Example: a class 1 cell with 3 ports, a class 2 line with 2
		/// ports and 4 sections (8) and a class 3 cell with 1 port give 3 + 2·8 + 3·1 = 22.
		/// </summary>
		public static int EstimateEquationNumber(List<NetsCell> nc, ref int nodeCells, ref int tlCells, ref int multipleNodes)
		{
			int equationCount;
			nodeCells = 0;
			tlCells = 0;
			multipleNodes = 0;
			foreach (NetsCell oc in nc)
			{
				if (oc.IDClass == 1)
					nodeCells += oc.PortsOrCables;
				if (oc.IDClass == 2)
				{
					switch (oc.IDType)
					{
						case (int)NetsCellTypeMap.Line:
							// A line contributes one transmission cell per port per section, read
							// from its first NetsLine record.
							tlCells += oc.PortsOrCables * oc.NetsLine.First().NSection;
							break;
						case (int)NetsCellTypeMap.Cable:
							List<NetsCablePorts> ncp = new List<NetsCablePorts>();
							List<NetsCablePorts> ordncp = oc.NetsCable.First().
								NetsCablePorts.OrderBy(c => c.Port).ToList();
							for (int i = 0; i < oc.PortsOrCables; i++)
							{
								ncp = new List<NetsCablePorts>();
								// Cable i owns the port window 1 + 2·i·NSection through
								// 2·(i+1)·NSection; with NSection 3, cable 0 covers ports 1–6 and
								// cable 1 covers 7–12, and the ports found in each window are
								// counted.
								ncp = ordncp.
									Where(c => c.Port >= (1 + (2 * i * (oc.NetsCable.First().NSection)))
												&& c.Port <= ((2 * (i + 1) * oc.NetsCable.First().NSection))).ToList();
								tlCells += ncp.Count();
							}
							break;
						case (int)NetsCellTypeMap.Hybrid:
							List<NetsHybridPorts> nhp = oc.NetsHybrid.First().
								NetsHybridPorts.OrderBy(c => c.HybWire).ToList();
							tlCells += (nhp.Count());
							break;
						default:
							tlCells += oc.PortsOrCables;
							break;
					}
				}
				if (oc.IDClass == 3)
				{
					multipleNodes += oc.PortsOrCables;
				}
			}

			equationCount = nodeCells + 2 * tlCells + 3 * multipleNodes;
			return equationCount;
		}

		/// <summary>
		/// Per-cell count without the class weighting: cables and hybrids count their stored port
		/// rows, every other type counts PortsOrCables.
		/// </summary>
		public static int EstimateEquationNumber(NetsCell oc)
		{
			int equationCount = 0;
			List<NetsHybridPorts> nhp = new List<NetsHybridPorts>();
			List<NetsCablePorts> ncp = new List<NetsCablePorts>();

			if (oc.IDType != (int)NetsCellTypeMap.Cable &&
			oc.IDType != (int)NetsCellTypeMap.Hybrid)
				equationCount = oc.PortsOrCables;
			else
			{ 
				if (oc.IDType == (int)NetsCellTypeMap.Cable)
				{
					ncp = oc.NetsCable.First().
						NetsCablePorts.OrderBy(c => c.Port).ToList();

					equationCount += (ncp.Count());
				}
				else if (oc.IDType == (int)NetsCellTypeMap.Hybrid)
				{
					nhp = oc.NetsHybrid.First().
						NetsHybridPorts.OrderBy(c => c.HybWire).ToList();
					equationCount+=(nhp.Count());
				}
			}
			return equationCount;
		}

		/// <summary>
		/// Rows in nr are read as runs grouped by cell; each run's currents are summed, and a
		/// summary row is written when the cell changes or the port number falls below the previous
		/// one. Any exception is caught and its message is returned in resultStr with false, and
		/// because the AddRange comes last, nothing is added to globals.Results in that case.
		/// </summary>
		public static bool CalculateNode(Globals globals, List<NetsResults> nr, List<NetsCell> nc, out string resultStr)
		{
			resultStr = "";

			try
			{
				int portnum, portblock;

				List<NetsCell> listcell = globals.NotTransparentCells();
				NetsCell cell = listcell.SingleOrDefault(c => c.ID == nr[0].CellNum);

				Complex cellvoltage, cellcurrent, cellpower;
				cellcurrent = 0;
				cellvoltage = 0;
				cellpower = 0;

				NETSResItem resline;
				List<NETSResItem> resitem = new List<NETSResItem>();

				portblock = 0;

				int cell1 = nr[0].CellNum;
				portnum = Math.Abs(nr[0].PortNum);

				int nodeCells = 0;
				int tlCells = 0;
				int multipleNodes = 0;
				// Cellsnet is cached on globals, and nr must hold at least that many rows, since
				// indexing past the end throws and ends up in the catch.
				if (globals.Cellsnet == 0)
					globals.Cellsnet = EstimateEquationNumber(nc, ref nodeCells, ref tlCells, ref multipleNodes);

				for (int i = 0; i < globals.Cellsnet; i++)
				{
					if (cell1 == nr[i].CellNum && portnum <= Math.Abs(nr[i].PortNum))
					{
						cellcurrent += new Complex(nr[i].I_Re, nr[i].I_Im);
						if (cell1 == (nr[i].CellNum))
						{
							switch ((Enums.CellType)cell.IDType)
							{
								case Enums.CellType.Source:
									// Voltage is the summed current times the series impedance R +
									// j(ωL − 1/(ωC)) with ω = 2π·FreqTest.
									cellvoltage = cellcurrent * new Complex(cell.NetsSource.First().Ze_Re, 2 * Math.PI * globals.FreqTest * cell.NetsSource.First().Le - 1 / (2 * Math.PI * globals.FreqTest * cell.NetsSource.First().Ce));
									break;
								case Enums.CellType.Load:
									cellvoltage = 0;
									break;
								case Enums.CellType.Tl:
									cellvoltage = 0;
									break;
								case Enums.CellType.TImp:
									cellvoltage = cellcurrent * new Complex(cell.NetsTransImp.First().Ze_Re, 2 * Math.PI * globals.FreqTest * cell.NetsTransImp.First().Le - 1 / (2 * Math.PI * globals.FreqTest * cell.NetsTransImp.First().Ce));
									break;
								default:
									break;
							}
							// Power is V·conj(I): with V = 2+1j and I = 3+4j this gives real
							// 2·3+1·4 = 10 and imaginary 1·3−2·4 = −5.
							cellpower = new Complex(cellvoltage.Real * cellcurrent.Real + cellvoltage.Imaginary * cellcurrent.Imaginary,
								cellvoltage.Imaginary * cellcurrent.Real - cellvoltage.Real * cellcurrent.Imaginary);
						}
					}
					else
					{
						// Types 5 through 10 get no summary row, only their individual port rows.
						if (cell.IDType != 8 && cell.IDType != 6 && cell.IDType != 5 && cell.IDType != 7
							&& cell.IDType != 9 && cell.IDType != 10 && cell != null)
						{
							resline = new NETSResItem(cell1, 0, 1, 1, portblock, false, cellcurrent, cellvoltage, cellpower, globals);
							resitem.Add(resline);
						}

						cell = listcell.SingleOrDefault(c => c.ID == nr[i].CellNum);
						cell1 = nr[i].CellNum;
						cellcurrent = 0;
						cellcurrent += new Complex(nr[i].I_Re, nr[i].I_Im);
						// The first row of a new run gets its voltage from CellVoltage, which
						// applies the same impedance formula as the switch above.
						cellvoltage = CellVoltage(cell, cellcurrent, globals);
						cellpower = new Complex(cellvoltage.Real * cellcurrent.Real + cellvoltage.Imaginary * cellcurrent.Imaginary,
							cellvoltage.Imaginary * cellcurrent.Real - cellvoltage.Real * cellcurrent.Imaginary);
					}

					portnum = Math.Abs(nr[i].PortNum);
					portblock = nr[i].PortBlock;
					// Each input row is also emitted, so the output reads as port rows of one
					// cell, its summary, then the next cell's rows.
					resline = new NETSResItem(nr[i], portblock, globals);
					resitem.Add(resline);
				}

				// The final run has no following cell to trigger its summary, so it is written
				// here after the loop.
				cell = globals.NotTransparentCells().SingleOrDefault(c => c.ID == cell1);

				if (cell.IDType != 8 && cell.IDType != 6 && cell.IDType != 5 && cell.IDType != 7
					&& cell.IDType != 9 && cell.IDType != 10)
				{
					resline = new NETSResItem(cell1, 0, 1, 1, portblock, false, cellcurrent, cellvoltage, cellpower, globals);
					resitem.Add(resline);
				}

				globals.Results.AddRange(resitem);
				return true;
			}
			catch (Exception ex)
			{
				resultStr = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Only Source and TImp cells have a series impedance here; every other type reports zero
		/// voltage.
		/// </summary>
		private static Complex CellVoltage(NetsCell cell, Complex current, Globals globals)
		{
			switch ((Enums.CellType)cell.IDType)
			{
				case Enums.CellType.Source:
					return current * new Complex(cell.NetsSource.First().Ze_Re, 2 * Math.PI * globals.FreqTest * cell.NetsSource.First().Le - 1 / (2 * Math.PI * globals.FreqTest * cell.NetsSource.First().Ce));
				case Enums.CellType.TImp:
					return current * new Complex(cell.NetsTransImp.First().Ze_Re, 2 * Math.PI * globals.FreqTest * cell.NetsTransImp.First().Le - 1 / (2 * Math.PI * globals.FreqTest * cell.NetsTransImp.First().Ce));
				default:
					return 0;
			}
		}

		/// <summary>
		/// globals must be an AppGlobals or the cast throws; type numbers without a case return an
		/// empty string.
		/// </summary>
		public static string ReturnTypeName(Globals globals, int typenumber)
		{
			string s;
			switch (typenumber)
			{
				case 1:
					s = ((AppGlobals)globals).Db.Output(ResourceStrings.Get(110313));
					break;
				case 2:
					s = ((AppGlobals)globals).Db.Output(ResourceStrings.Get(110336));
					break;
				case 3:
					s = ((AppGlobals)globals).Db.Output(ResourceStrings.Get(110359));
					break;
				case 8:
					s = ((AppGlobals)globals).Db.Output(ResourceStrings.Get(110474));
					break;
				case 4:
					s = ((AppGlobals)globals).Db.Output(ResourceStrings.Get(110382));
					break;
				case 7:
					s = ((AppGlobals)globals).Db.Output(ResourceStrings.Get(110451));
					break;
				case 9:
					s = ((AppGlobals)globals).Db.Output(ResourceStrings.Get(110497));
					break;
				case 5:
					s = ((AppGlobals)globals).Db.Output(ResourceStrings.Get(110405));
					break;
				case 6:
					s = ((AppGlobals)globals).Db.Output(ResourceStrings.Get(110428));
					break;
				default:
					s = "";
					break;
			}
			return s;
		}
	}
}
