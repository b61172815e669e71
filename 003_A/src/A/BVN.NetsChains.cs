/*
 * Static helpers for a network scheme: they size and place text boxes from screen or print
 * metrics, compute a per-span line impedance from library and cell data, reduce port lists to one
 * entry per run of equal ids, and rebuild a cell from a template while keeping its geometry and
 * history. The conductor-chain builder gathers and orders segments, has Context.Nodes renumber
 * them and return head and tail nodes, then walks from free ends through NextLink and AddLink.
 * Those two share the segment list and consume it, so a segment joins one chain at most. The last
 * helpers convert values to reactances using the frequency.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;

using XGSLabData.db;
using XGSLabData.Classes.Support;
using XGSLabGlobals.Enums;
using System.Numerics;
using ValvoZa.Classes.Support;
using System.Windows.Forms;
using PRIROBEXLibrary.Classes;

namespace A
{
	public static partial class BVN
	{
		/// <summary>
		/// Builds a text box sized to Lines at the given position, using screen metrics from View
		/// when present, else print metrics from PrintView; with neither it returns null. Lines
		/// must hold at least one entry, because Lines[0] is read without a check.
		/// </summary>
		public static TextBoxDistrib O(int Idx, CellSide Side, double X, double Y, double Zoom, double ReferenceZoom, string[] Lines, IApplication Context, LKN View, XKN PrintView, LLX Parent = null, bool ScaleCoordinates = false)
		{
			try
			{
				string text = string.Empty;
				double width = 0.0;
				double height = 0.0;
				double widthFactor = 1.0;
				double heightFactor = 1.15;
				System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(0, 0, 0, 0);
				double scaleY;
				double scaleX;
				double offsetX;
				double offsetY;
				System.Drawing.Graphics graphics;
				if (View != null)
				{
					scaleY = View.fse;
					scaleX = View.fsf;
					offsetX = View.frw;
					offsetY = View.frx;
					graphics = View.ftw;
					widthFactor = 0.8;
					heightFactor = 1.15;
				}
				else if (PrintView != null)
				{
					scaleY = 1.0;
					scaleX = 1.0;
					offsetX = PrintView.fne;
					offsetY = PrintView.fnf;
					graphics = PrintView.foq;
					widthFactor = 0.75;
					heightFactor = 1.0;
				}
				else
				{
					return null;
				}

				if (ScaleCoordinates)
				{
					X *= scaleX;
					Y *= scaleY;
				}
				// Width is estimated rather than measured: the longest line's character count
				// times the font size. Height is the first line's measured height times the line
				// count, so all lines are assumed equally tall.
				width = (double) (Lines[0].Length * ChartBase.XN.Size);
				for (int i = 1; i < Lines.GetLength(0); i++)
				{
					width = Math.Max(width, (double)(Lines[i].Length * ChartBase.XN.Size));
				}
				// Example on screen: lines of 10 and 14 characters at size 8 give 112, then 0.8 ×
				// 112 = 89.6, which rounds to 90, plus 5 gives 95; with Zoom 2 and ReferenceZoom 1
				// the width becomes 190.
				width = (int) Math.Round(widthFactor * width, 0) + 5;
				height = (int) Math.Round(graphics.MeasureString(Lines[0], ChartBase.XN).Height * heightFactor * Lines.GetLength(0), 0) + 2;
				width = (int) Math.Round(width * Zoom / ReferenceZoom);
				height = (int) Math.Round(height * Zoom / ReferenceZoom);
				// Fills bounds from the size and position; the last argument is true only on the
				// print path.
				XEX.O((int) width, (int) height, X, Y, scaleX, scaleY, offsetX, offsetY, out bounds, View == null);

				if (View != null)
				{
					// Only the screen path asks for text, in an input box at the cursor; an empty
					// reply, which a cancel also yields, aborts with null. On the print path the
					// text stays empty.
					text = Microsoft.VisualBasic.Interaction.InputBox(((MainApplication)Context).O.O(GDN.O(138675)), ((MainApplication)Context).O.O(GDN.O(138698)), GDN.O(5807), Cursor.Position.X, Cursor.Position.Y);
					if (text == string.Empty)
					{
						return null;
					}
				}

				// The stored position is X and Y divided by the scale and rounded, whether or not
				// they were multiplied earlier.
				return new TextBoxDistrib(Idx, Side, Parent, bounds, (int) Math.Round(X / scaleX, 0), (int) Math.Round(Y / scaleY, 0), 0.0, OrientationTxtBox.Horizontal, true, XL.AN(text, 35, GDN.O(177841)), Lines);
			}
			catch (Exception ex)
			{
				// The message is logged and the exception rethrown, so callers still see the
				// failure.
				VL.NN(GDN.O(303673) + ex.Message);
				throw;
			}
		}

		/// <summary>
		/// Moves the box 20 units diagonally from its current rectangle and sets a matching
		/// orientation. The flags are tested in the order LeftBelow, RightBelow, LeftAbove, and any
		/// other combination takes the last branch. Example: R = (100, 50, 40, 20) with LeftBelow
		/// gives (80, 70); the last branch gives (100 + 40 + 20, 50 − 20 − 20) = (160, 10).
		/// </summary>
		public static void O(ref TextBoxDistrib Box, bool LeftAbove, bool RightAbove, bool LeftBelow, bool RightBelow)
		{
			try
			{
				int offset = 20;
				System.Drawing.Rectangle bounds;
				if (LeftBelow)
				{
					bounds = new System.Drawing.Rectangle(Box.R.X - offset, Box.R.Y + offset, Box.R.Width, Box.R.Height);
					Box.Orientation = OrientationTxtBox.Horizontal_Below;
				}
				else if (RightBelow)
				{
					bounds = new System.Drawing.Rectangle(Box.R.X + Box.R.Width + offset, Box.R.Y + offset, Box.R.Width, Box.R.Height);
					Box.Orientation = OrientationTxtBox.Vertical_Up;
				}
				else if (LeftAbove)
				{
					bounds = new System.Drawing.Rectangle(Box.R.X - offset, Box.R.Y - Box.R.Height - offset, Box.R.Width, Box.R.Height);
					Box.Orientation = OrientationTxtBox.Vertical_Down;
				}
				else
				{
					bounds = new System.Drawing.Rectangle(Box.R.X + Box.R.Width + offset, Box.R.Y - Box.R.Height - offset, Box.R.Width, Box.R.Height);
					Box.Orientation = OrientationTxtBox.Horizontal_Above;
				}

				Box.R = bounds;
			}
			catch (Exception ex)
			{
				VL.NN(GDN.O(303673) + ex.Message);
				throw;
			}
		}

		/// <summary>
		/// Computes the series impedance of one span: conductor impedance plus an earth-return
		/// term, times length, divided by the span count. Parameters come from the cell's first
		/// NetsLine when Item is a NetsLinePorts, otherwise from its first NetsHybrid. The line id,
		/// item id and height are read from Item by property name.
		/// </summary>
		public static Complex O<T>(IApplication Context, NetsCell NetCell, T Item, double Omega)
		{
			int spans;
			if (Item is NetsLinePorts)
			{
				spans = NetCell.NetsLine.First().Span;
			}
			else
			{
				spans = NetCell.NetsHybrid.First().Span;
			}

			Complex _j = Context.nk.O;

			double mu0 = HFX.ZX;
			double eps0 = HFX.OX;
			double gammaFactor = HFX.PX;
			int lineId = (int) EntityHelper.GetPropValue(Item, GDN.O(231779));
			int itemId = (int) EntityHelper.GetPropValue(Item, GDN.O(89235));

			LibLines libLines = fdo.SingleOrDefault((XGSLabData.db.LibLines c) => c.ID == lineId);

			if (libLines == null)
			{
				VL.NN(((MainApplication)Context).O.O(GDN.O(303698), itemId, NetCell.Idx));
				// A missing library line is logged with the item id and cell index, and the
				// returned double.NaN converts to a Complex with a NaN real part.
				return double.NaN;
			}

			LinkProperties linkProperties = new LinkProperties(4, libLines.ID, null, null, fdo, null, fdm, "", 0);

			double equivalentDiameter = linkProperties.DbEq / 1000.0;

			double rho;
			double eps;
			double linTemp;
			double length;
			if (Item is NetsLinePorts)
			{
				rho = NetCell.NetsLine.First().Rho;
				eps = NetCell.NetsLine.First().Eps;
				linTemp = NetCell.NetsLine.First().Temp;
				length = NetCell.NetsLine.First().L;
			}
			else
			{
				rho = NetCell.NetsHybrid.First().Rho;
				eps = NetCell.NetsHybrid.First().Eps;
				linTemp = NetCell.NetsHybrid.First().linTemp;
				length = NetCell.NetsHybrid.First().L;
			}

			// Propagation constant of the ground, sqrt(jωμ0(1/ρ + jωεε0)), built from the
			// resistivity and relative permittivity of the cell.
			Complex gamma = Complex.Sqrt(_j * Omega * mu0 * (1.0 / rho + _j * Omega * eps * eps0));
			Complex impedance;
			// When both library values are positive they set the impedance directly, the
			// resistance scaled by 1/1000 and the inductance by 1/1000000. Otherwise UG.NN
			// computes it from the link properties and temperature, and a single positive library
			// value then overrides only its own part.
			if (libLines.cndr_r > 0.0 && libLines.cndr_l > 0.0)
			{
				impedance = libLines.cndr_r / 1000.0 + _j * Omega * libLines.cndr_l / 1000000.0;
			}
			else
			{
				impedance = UG.NN(Context, linkProperties, linTemp);
			}

			if (libLines.cndr_r > 0.0 && libLines.cndr_l == 0.0)
			{
				impedance = new Complex(libLines.cndr_r / 1000.0, impedance.Imaginary);
			}
			else if (libLines.cndr_r == 0.0 && libLines.cndr_l > 0.0)
			{
				impedance = new Complex(impedance.Real, Omega * libLines.cndr_l / 1000000.0);
			}

			double height = (double) EntityHelper.GetPropValue(Item, GDN.O(61392));
			if (!(Item is NetsLinePorts))
			{
				// For hybrid items the height is negated, which flips the sign of the 4/3·h·γ term
				// below.
				height *= -1;
			}

			// Earth-return impedance, jωμ0/2π times (ln(4/(kγd)) + 0.5 + 4/3·h·γ), with d the
			// equivalent diameter converted by 1/1000.
			Complex earthImpedance = _j * Omega * mu0 / 6.2831853071795862 * (Complex.Log(4.0 / (gammaFactor * gamma * equivalentDiameter)) + 0.5 + 1.3333333333333333 * height * gamma);
			return (impedance + earthImpedance) * length / spans;
		}

		/// <summary>
		/// Emits one entry per run of consecutive ports with the same Cable id, so cables 3, 3, 5,
		/// 3 yield entries for 3, 5 and 3. A first port with Cable 0 matches the initial value and
		/// is skipped. A cable missing from the library adds nothing but still ends its run.
		/// </summary>
		public static List<VWN> O(IApplication Context, List<NetsCablePorts> Ports)
		{
			int lastCable = 0;
			List<VWN> list = new List<VWN>();
			List<LibCables> listLibCables = Context.Project.ctx.LibCables.Local.ToList();

			foreach (NetsCablePorts port in Ports)
			{
				if (port.Cable != lastCable)
				{
					LibCables libCables = listLibCables.SingleOrDefault((LibCables c) => c.ID == port.Cable);
					if (libCables != null)
					{
						list.Add(new VWN(port.NetsCable.IDCell, port.Cable, port.IDItem, port.Code, port.x, port.z, libCables.cndr_rc));
					}
				}
				lastCable = port.Cable;
			}
			return list;
		}

		/// <summary>
		/// Same run-based reduction keyed on Link, with no library lookup, so every new run adds an
		/// entry.
		/// </summary>
		public static List<HybridLineLink> O(List<NetsHybridPorts> Ports)
		{
			int lastLink = 0;
			List<HybridLineLink> list = new List<HybridLineLink>();
			foreach (NetsHybridPorts port in Ports)
			{
				if (port.Link != lastLink)
				{
					list.Add(new HybridLineLink(port.NetsHybrid.IDCell, port.Link, port.Type, port.IDItem, port.Code, port.x, port.z));
				}
				lastLink = port.Link;
			}
			return list;
		}

		/// <summary>
		/// Replaces Cell with a fresh entity built from Template, keeps the position, rotation and
		/// name, and hands the new object back through the ref parameter. The Update history entry
		/// is written before the old cell is removed and the Create entry after the new one is
		/// built, and both share one timestamp.
		/// </summary>
		public static void O(IApplication Context, NetsCell Template, ref NetsCell Cell)
		{
			double xs = Cell.Xs;
			double ys = Cell.Ys;
			double xe = Cell.Xe;
			double ye = Cell.Ye;
			double xe2 = Cell.Xe2;
			double ye2 = Cell.Ye2;
			double xc = Cell.Xc;
			double yc = Cell.Yc;
			double xt = Cell.Xt;
			double yt = Cell.Yt;
			double rotation = Cell.Rotation;
			string name = Cell.Name;
			string timestamp = DateTime.Now.ToString(GDN.O(5105));

			Context.NetsSchemeHistory.O(Cell, DataOperation.Update, timestamp);
			Context.Project.ctx.NetsCell.Local.Remove(Cell);

			Cell = JN(Template, Context, 0.0, 0.0);

			Cell.Xs = xs;
			Cell.Ys = ys;
			Cell.Xe = xe;
			Cell.Ye = ye;
			Cell.Xe2 = xe2;
			Cell.Ye2 = ye2;
			Cell.Xc = xc;
			Cell.Yc = yc;
			Cell.Xt = xt;
			Cell.Yt = yt;
			Cell.Rotation = rotation;
			Cell.Name = name;

			Context.NetsSchemeHistory.O(Cell, DataOperation.Create, timestamp);
			Context.Project.ctx.NetsCell.Local.Add(Cell);
			YB.O(Context, false);
		}

		/// <summary>
		/// Orders conductor segments into chains of links that each carry a direction. Returns null
		/// when some segments cannot be reached from any start or end; the returned segments carry
		/// their original idx values.
		/// </summary>
		public static List<ChainConductor> O(IApplication Context, List<XGSLabData.db.Conductors> ConductorList, bool Filter)
		{
			List<XGSLabData.db.Segments> segments = new List<XGSLabData.db.Segments>();
			List<ConvertedConductor> converted = new List<ConvertedConductor>();
			List<XGSLabData.db.Conductors> selected = new List<XGSLabData.db.Conductors>();
			List<Connections> allConnections = YB.kss(Context);
			List<Connections> connections = new List<Connections>();
			List<int> conductorIdxs = new List<int>();
			// With Filter set, only conductors of type 2 are kept.
			selected = ((!Filter) ? ConductorList : ConductorList.Where((XGSLabData.db.Conductors c) => c.IdCondType == 2).ToList());
			List<XGSLabData.db.Segments> orderedSegments = new List<XGSLabData.db.Segments>();
			List<XGSLabData.db.Segments> allSegments = YB.ksr(Context);
			List<Nodes> headNodes = new List<Nodes>();
			List<Nodes> tailNodes = new List<Nodes>();
			foreach (XGSLabData.db.Conductors conductor in selected)
			{
				// Segments are grouped by conductor in the order of the selected list and sorted
				// by their sort field within each conductor.
				List<XGSLabData.db.Segments> collection = allSegments.Where((XGSLabData.db.Segments c) => c.cond_idx == conductor.idx).OrderBy((XGSLabData.db.Segments c) => c.sort).ToList();
				orderedSegments.AddRange(collection);
			}

			conductorIdxs = selected.Select((XGSLabData.db.Conductors c) => c.idx).ToList();
			foreach (Connections connection in allConnections)
			{
				// A connection is kept only when both of its ends belong to selected conductors.
				if (conductorIdxs.Contains(connection.to_id) && conductorIdxs.Contains(connection.from_id))
				{
					connections.Add(connection);
				}
			}

			if (Context.Nodes == null)
			{
				Context.Nodes = new FQN(Context);
			}
			// From here on, segments carries the renumbered idx values; converted maps them back
			// at the end.
			segments = Context.Nodes.XN(orderedSegments, out headNodes, out tailNodes, connections, out converted);
			int lastIdx = 0;
			bool forward = false;
			bool backward = false;
			XGSLabData.db.Segments current = null;
			XGSLabData.db.Segments next = null;
			List<int> startIdxs = new List<int>();
			List<int> endIdxs = new List<int>();
			List<XGSLabData.db.LibConductors> listLibConductors = Context.Project.ctx.LibConductors.Local.ToList();
			List<XGSLabData.db.LibSC> listLibSC = Context.Project.ctx.LibSC.Local.ToList();
			List<XGSLabData.db.LibLines> listLibLines = Context.Project.ctx.LibLines.Local.ToList();
			List<XGSLabData.db.LibCables> listLibCables = Context.Project.ctx.LibCables.Local.ToList();
			List<XGSLabData.db.LibMaterials> listLibMaterials = Context.Project.ctx.LibMaterials.Local.ToList();
			List<ChainConductor> chain = new List<ChainConductor>();
			ChainConductor link = null;
			foreach (XGSLabData.db.Segments segment in segments)
			{
				// Free starts are the segments that no head node names as its OldIdx; free ends,
				// below, are those that no tail node names.
				startIdxs.Add(segment.idx);
			}

			foreach (Nodes node in headNodes)
			{
				startIdxs.Remove(node.OldIdx);
			}

			foreach (XGSLabData.db.Segments segment in segments)
			{
				endIdxs.Add(segment.idx);
			}

			foreach (Nodes node in tailNodes)
			{
				endIdxs.Remove(node.OldIdx);
			}

			// A closed loop has no free start or end, so the walk is seeded from the first
			// remaining segment. An empty segment list seeds nothing.
			if (startIdxs.Count == 0 && endIdxs.Count == 0 && segments.Count > 0)
			{
				startIdxs.Add(segments[0].idx);
			}

			if (startIdxs.Count > 0)
			{
				// Each free start not yet in a chain opens a forward walk. NextLink uses tail
				// nodes while moving forward and head nodes while moving backward, and it may flip
				// the direction at each step.
				foreach (int startIdx in startIdxs)
				{
					bool found = false;
					foreach (ChainConductor item in chain)
					{
						if (item.Segment.idx == startIdx)
						{
							found = true;
						}
					}

					if (found)
					{
						continue;
					}

					forward = true;
					backward = false;
					if (segments.Count == 0)
					{
						break;
					}

					// The seed segment is taken out of the shared list before walking so that no
					// later step can pick it again.
					current = segments.SingleOrDefault((XGSLabData.db.Segments d) => d.idx == startIdx);
					segments.Remove(current);
					chain.Add(new ChainConductor(current, 1));
					lastIdx = startIdx;
					do
					{
						if (next != null)
						{
							lastIdx = next.idx;
						}
						next = null;
						link = null;
						if (backward)
						{
							link = NextLink(listLibConductors, listLibCables, listLibLines, listLibSC, listLibMaterials, headNodes, ref segments, ref current, ref next, lastIdx, ref forward, ref backward);
							if (link == null)
							{
								break;
							}

							chain.Add(link);
						}
						else if (forward)
						{
							link = NextLink(listLibConductors, listLibCables, listLibLines, listLibSC, listLibMaterials, tailNodes, ref segments, ref current, ref next, lastIdx, ref forward, ref backward);
							if (link == null)
							{
								break;
							}

							chain.Add(link);
						}
					}
					while (next != null);
				}
			}

			if (endIdxs.Count > 0)
			{
				// Ends still unchained after the start pass seed walks that begin backward, with
				// direction −1.
				foreach (int endIdx in endIdxs)
				{
					bool found = false;
					foreach (ChainConductor item in chain)
					{
						if (item.Segment.idx == endIdx)
						{
							found = true;
						}
					}

					if (found)
					{
						continue;
					}

					backward = true;
					if (segments.Count == 0)
					{
						break;
					}

					current = segments.SingleOrDefault((XGSLabData.db.Segments d) => d.idx == endIdx);
					segments.Remove(current);
					chain.Add(new ChainConductor(current, -1));
					lastIdx = endIdx;
					do
					{
						if (next != null)
						{
							lastIdx = next.idx;
						}
						next = null;
						link = null;
						if (backward)
						{
							link = NextLink(listLibConductors, listLibCables, listLibLines, listLibSC, listLibMaterials, headNodes, ref segments, ref current, ref next, lastIdx, ref forward, ref backward);
							if (link == null)
							{
								break;
							}

							chain.Add(link);
						}
						else if (forward)
						{
							link = NextLink(listLibConductors, listLibCables, listLibLines, listLibSC, listLibMaterials, tailNodes, ref segments, ref current, ref next, lastIdx, ref forward, ref backward);
							if (link == null)
							{
								break;
							}

							chain.Add(link);
						}
					}
					while (next != null);
				}
			}

			// Any segment left over means the walk failed to cover the whole network, so the
			// failure is logged and no chain is returned.
			if (segments.Count > 0)
			{
				VL.NN(((MainApplication)Context).O.O(GDN.O(303721)));
				chain = null;
			}

			if (chain != null)
			{
				foreach (ChainConductor item in chain)
				{
					// Each chained segment's idx is mapped back to the FormerIdx recorded for it
					// in converted.
					item.Segment.idx = converted.SingleOrDefault((ConvertedConductor c) => c.IdxBecomes == item.Segment.idx).FormerIdx;
				}
			}

			return chain;
		}

		/// <summary>
		/// Picks the segment that follows LastIdx among the nodes whose OldIdx equals it.
		/// Candidates are scanned in order, and the first one that has the same Tag as Current,
		/// matching conductor properties, or is the only candidate wins. An earlier candidate that
		/// matches on properties therefore beats a later one that matches on Tag. If none
		/// qualifies, the first candidate still present in SegmentList is taken. Null ends the
		/// walk.
		/// </summary>
		private static ChainConductor NextLink(List<LibConductors> ConductorLib, List<LibCables> CableLib, List<LibLines> LineLib, List<LibSC> ScLib, List<LibMaterials> MaterialLib, List<Nodes> NodeList, ref List<XGSLabData.db.Segments> SegmentList, ref XGSLabData.db.Segments Current, ref XGSLabData.db.Segments Next, int LastIdx, ref bool Forward, ref bool Backward)
		{
			try
			{
				ChainConductor link = null;
				LinkProperties currentProperties = new LinkProperties(Current.IdCondType, Current.IdCond, ConductorLib, CableLib, LineLib, ScLib, MaterialLib, "", 0);
				LinkProperties nextProperties = new LinkProperties();
				List<Nodes> list = new List<Nodes>();
				list = NodeList.Where((Nodes c) => c.OldIdx == LastIdx).ToList();
				foreach (Nodes node in list)
				{
					if (SegmentList.Count == 0)
					{
						break;
					}

					Next = SegmentList.SingleOrDefault((XGSLabData.db.Segments d) => d.idx == node.NewIdx);
					if (Next == null)
					{
						continue;
					}

					nextProperties = new LinkProperties(Next.IdCondType, Next.IdCond, ConductorLib, CableLib, LineLib, ScLib, MaterialLib, "", 0);
					if (Current.Tag == Next.Tag)
					{
						AddLink(ref link, ref SegmentList, node, ref Forward, ref Backward, ref Next, ref Current);
						break;
					}
					// Tm counts as equal within ±0.01: 20.0 against 20.005 matches, against 20.02
					// it does not.
					if (currentProperties.Dm1 == nextProperties.Dm1 && (currentProperties.Tm < nextProperties.Tm + 0.01 && currentProperties.Tm > nextProperties.Tm - 0.01) && currentProperties.Tc == nextProperties.Tc && currentProperties.IdCond1 == nextProperties.IdCond1 && currentProperties.IdCov == nextProperties.IdCov)
					{
						AddLink(ref link, ref SegmentList, node, ref Forward, ref Backward, ref Next, ref Current);
						break;
					}
					if (list.Count() == 1)
					{
						AddLink(ref link, ref SegmentList, node, ref Forward, ref Backward, ref Next, ref Current);
						break;
					}
				}

				if (link == null && list.Count > 0)
				{
					foreach (Nodes node in list)
					{
						if (SegmentList.Count == 0)
						{
							break;
						}

						Next = SegmentList.SingleOrDefault((XGSLabData.db.Segments d) => d.idx == node.NewIdx);
						if (Next != null)
						{
							AddLink(ref link, ref SegmentList, node, ref Forward, ref Backward, ref Next, ref Current);
							break;
						}
					}
				}

				return link;
			}
			catch (Exception ex)
			{
				VL.NN(GDN.O(303744) + ex.Message);
				// Errors are logged and turned into null, which stops the current walk.
				return null;
			}
		}

		/// <summary>
		/// A node direction of 1 switches the walk forward and −1 switches it backward; any other
		/// value leaves both flags as they were. Current becomes EntityHelper.Clone of Next, and
		/// Next is removed from the shared list so it cannot be chosen again.
		/// </summary>
		private static void AddLink(ref ChainConductor Link, ref List<XGSLabData.db.Segments> SegmentList, Nodes Node, ref bool Forward, ref bool Backward, ref XGSLabData.db.Segments Next, ref XGSLabData.db.Segments Current)
		{
			Link = new ChainConductor(Next, Node.Direction);
			if (Node.Direction == 1)
			{
				Backward = false;
				Forward = true;
			}

			if (Node.Direction == -1)
			{
				Backward = true;
				Forward = false;
			}

			Current = EntityHelper.Clone<XGSLabData.db.Segments>(Next);
			SegmentList.Remove(Next);
		}

		/// <summary>
		/// Appends one delay per count to Delays and returns that same list, also storing each
		/// delay on the count. Counts above Period are reduced modulo Period, and a zero remainder
		/// becomes 15. Example with Period 10: 23 gives 23 − 2·10 = 3, 30 gives 15, and 10 stays
		/// 10. The test uses the signed count, so with Absolute set a count of −23 becomes 23
		/// without being reduced.
		/// </summary>
		public static List<double> O(List<KmCount> Counts, List<double> Delays, bool UseCounts, int Period, bool Absolute)
		{
			int defaultDelay = 15;
			foreach (KmCount count in Counts)
			{
				if (UseCounts)
				{
					int delay;
					if (Absolute)
					{
						delay = Math.Abs(count.KmCt);
					}
					else
					{
						delay = count.KmCt;
					}
					if (count.KmCt > Period)
					{
						delay = (int)Math.Truncate((double)count.KmCt / (double)Period);
						delay = count.KmCt - delay * Period;
						if (delay == 0)
						{
							delay = defaultDelay;
						}
					}
					count.SegmDelay = delay;
					Delays.Add(delay);
				}
				else
				{
					count.SegmDelay = defaultDelay;
					Delays.Add(defaultDelay);
				}
			}
			return Delays;
		}

		/// <summary>
		/// Returns ωX above MinFrequency, passing 0 and +∞ through unchanged; at or below it, +∞
		/// stays and everything else gives 0. Example: 50 and 0.01 give 2π·50·0.01 ≈ 3.1416.
		/// </summary>
		public static double RN(double MinFrequency, double Frequency, double Value)
		{
			double omega = 2.0 * Math.PI * Frequency;
			double result = 0.0;
			if (Frequency > MinFrequency)
			{
				if (Value == 0.0)
				{
					result = 0.0;
				}
				else if (Value == double.PositiveInfinity)
				{
					result = double.PositiveInfinity;
				}
				else
				{
					result = omega * Value;
				}
			}
			else if (Value == double.PositiveInfinity)
			{
				result = double.PositiveInfinity;
			}
			else
			{
				result = 0.0;
			}
			return result;
		}

		/// <summary>
		/// Returns −1/(ωX) above MinFrequency; 0 maps to −∞ and +∞ to 0. At or below it, +∞ gives 0
		/// and everything else −∞. Example: 50 and 1e−6 give about −3183.1.
		/// </summary>
		public static double VN(double MinFrequency, double Frequency, double Value)
		{
			double omega = 2.0 * Math.PI * Frequency;
			double result = 0.0;
			if (Frequency > MinFrequency)
			{
				if (Value == 0.0)
				{
					result = double.NegativeInfinity;
				}
				else if (Value == double.PositiveInfinity)
				{
					result = 0.0;
				}
				else
				{
					result = -1.0 / (omega * Value);
				}
			}
			else if (Value == double.PositiveInfinity)
			{
				result = 0.0;
			}
			else
			{
				result = double.NegativeInfinity;
			}
			return result;
		}

		/// <summary>
		/// Divides Value by ω, with the frequency taken from Context.VN and HFX.NX as the
		/// threshold. Above the threshold, 0 and +∞ pass through; at or below it, 0 stays 0 and
		/// every other value becomes +∞. Example: a frequency of 50 and a Value of 314.159 give
		/// 1.0.
		/// </summary>
		public static double O(IApplication Context, double Unused, double Value)
		{
			double omega = 2.0 * Math.PI * Context.VN;
			double result = 0.0;
			if (Context.VN > HFX.NX)
			{
				if (Value == 0.0)
				{
					result = 0.0;
				}
				else if (Value == double.PositiveInfinity)
				{
					result = double.PositiveInfinity;
				}
				else
				{
					result = Value / omega;
				}
			}
			else if (Value == 0.0)
			{
				result = 0.0;
			}
			else
			{
				result = double.PositiveInfinity;
			}
			return result;
		}
	}
}
