/*
 * Groups small private holder classes inside BVN. Each class carries one or more values in public
 * fields, and most also expose bool methods that test a single database record, element, node or
 * UI entry against those values. Every test reads its fields on each call, so the fields must be
 * assigned first. A null record reference in a field throws a NullReferenceException when a test
 * reads through it. Most matching is plain equality of IDs, idx values, tags or endpoints; BRN's
 * inclusive range and URN's distance-gated comparison are the exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraLayout;
using XGSLab;
using XGSLab.Classes;
using XGSLabGlobals.Enums;
using XGSLabDB = XGSLabData.db;

namespace A
{
	public static partial class BVN
	{
		/// <summary>
		/// Holds one integer in O; QVN through CVN have this same shape and no methods.
		/// </summary>
		private sealed class QVN
		{
			public int O;
		}

		private sealed class IVN
		{
			public int O;
		}

		private sealed class VVN
		{
			public int O;
		}

		private sealed class RVN
		{
			public int O;
		}

		private sealed class UVN
		{
			public int O;
		}

		private sealed class CVN
		{
			public int O;
		}

		/// <summary>
		/// Carries a conductor, a cable and a line library record together in one object.
		/// </summary>
		private sealed class EVN
		{
			public XGSLabDB.LibConductors O;

			public XGSLabDB.LibCables jmr;

			public XGSLabDB.LibLines jms;
		}

		private sealed class LVN
		{
			public int jmq;

			/// <summary>
			/// True when the soil zone item belongs to the zone number stored in jmq.
			/// </summary>
			internal bool O(XGSLabDB.SoilZoneItems zoneItem)
			{
				return zoneItem.IDZone == jmq;
			}
		}

		private sealed class JVN
		{
			public XGSLabDB.ProjectVariable jmp;

			/// <summary>
			/// Matches the LibSC entry whose ID equals the captured project variable's IdCond; jmp
			/// is read on every call.
			/// </summary>
			internal bool O(XGSLabDB.LibSC libraryItem)
			{
				return libraryItem.ID == jmp.IdCond;
			}
		}

		private sealed class FVN
		{
			public int jmo;

			internal bool O(XGSLabDB.Conductors conductor)
			{
				return conductor.E == jmo;
			}
		}

		private sealed partial class KUN
		{
			/// <summary>
			/// Every test in KUN reads the element in jkw: conductors and segments match on its C
			/// and S values by idx, while GPR items match on either its IDRef or its own idx.
			/// </summary>
			public XGSLabDB.Elements jkw;

			internal bool O(XGSLabDB.Conductors conductor)
			{
				return conductor.idx == jkw.C;
			}

			/// <summary>
			/// The Segments overloads O, AN, NN and XN all apply this same test.
			/// </summary>
			internal bool O(XGSLabDB.Segments segment)
			{
				return segment.idx == jkw.S;
			}

			internal bool AN(XGSLabDB.Segments segment)
			{
				return segment.idx == jkw.S;
			}

			internal bool NN(XGSLabDB.Segments segment)
			{
				return segment.idx == jkw.S;
			}

			/// <summary>
			/// O and NN match the GPR item the element refers to by ID, whereas AN and XN match
			/// items whose IDElement is the element's own idx.
			/// </summary>
			internal bool O(XGSLabDB.GPRItems item)
			{
				return item.ID == jkw.IDRef;
			}

			internal bool AN(XGSLabDB.GPRItems item)
			{
				return item.IDElement == jkw.idx;
			}

			internal bool XN(XGSLabDB.Segments segment)
			{
				return segment.idx == jkw.S;
			}

			internal bool NN(XGSLabDB.GPRItems item)
			{
				return item.ID == jkw.IDRef;
			}

			internal bool XN(XGSLabDB.GPRItems item)
			{
				return item.IDElement == jkw.idx;
			}
		}

		/// <summary>
		/// YUN and HUN match a conductor by its ID, not by its idx.
		/// </summary>
		private sealed class YUN
		{
			public int jkx;

			internal bool O(XGSLabDB.Conductors conductor)
			{
				return conductor.ID == jkx;
			}
		}

		private sealed class HUN
		{
			public int jky;

			internal bool O(XGSLabDB.Conductors conductor)
			{
				return conductor.ID == jky;
			}
		}

		private sealed class MUN
		{
			public int jkz;

			internal bool O(XGSLabDB.Segments segment)
			{
				return segment.ID == jkz;
			}

			internal bool AN(XGSLabDB.Segments segment)
			{
				return segment.ID == jkz;
			}
		}

		private sealed class TUN
		{
			public int jla;

			/// <summary>
			/// The same ID in jla is tested against four library tables, so one instance serves
			/// lookups in conductors, cables, lines and LibSC.
			/// </summary>
			internal bool O(XGSLabDB.LibConductors libraryItem)
			{
				return libraryItem.ID == jla;
			}

			internal bool O(XGSLabDB.LibCables libraryItem)
			{
				return libraryItem.ID == jla;
			}

			internal bool O(XGSLabDB.LibLines libraryItem)
			{
				return libraryItem.ID == jla;
			}

			internal bool O(XGSLabDB.LibSC libraryItem)
			{
				return libraryItem.ID == jla;
			}
		}

		private sealed class DUN<NN>
		{
			public int jlb;

			/// <summary>
			/// Matches a LibLines record by ID; ARN and NRN do the same with their own field.
			/// </summary>
			internal bool O(XGSLabDB.LibLines line)
			{
				return line.ID == jlb;
			}
		}

		private sealed class ARN<XN>
		{
			public int jlc;

			internal bool O(XGSLabDB.LibLines line)
			{
				return line.ID == jlc;
			}
		}

		private sealed class NRN<FN>
		{
			public int jld;

			internal bool O(XGSLabDB.LibLines line)
			{
				return line.ID == jld;
			}
		}

		private sealed class XRN
		{
			public IApplication jle;

			internal bool O(XGSLabDB.Conductors conductor)
			{
				// Reads jle.Project on every call, so if the current project changes between
				// calls, a different set of conductors matches.
				return conductor.IDProject == jle.Project.IDProject;
			}
		}

		private sealed class FRN
		{
			public XGSLabDB.ProjectVariable O;
		}

		private sealed class JRN
		{
			public XGSLabDB.Conductors jlf;

			internal bool O(XGSLabDB.Segments segment)
			{
				// Segments point to their conductor through its ID, whereas the element tests in
				// this file compare with a conductor's idx.
				return segment.C == jlf.ID;
			}
		}

		private sealed class LRN
		{
			public XGSLabDB.Segments jlg;

			internal bool O(ElementEx element)
			{
				return element.S == jlg.idx;
			}
		}

		/// <summary>
		/// Each test reads a different field: jlh for an element idx, jli for the conductor and
		/// segment an element points to, and jlj for the elements of a conductor. Only the field a
		/// test reads has to be set.
		/// </summary>
		private sealed class ERN
		{
			public int jlh;

			public ElementEx jli;

			public XGSLabDB.Conductors jlj;

			internal bool O(ElementEx element)
			{
				return element.idx == jlh;
			}

			internal bool O(XGSLabDB.Conductors conductor)
			{
				return conductor.idx == jli.C;
			}

			internal bool AN(ElementEx element)
			{
				return element.C == jlj.idx;
			}

			internal bool O(XGSLabDB.Segments segment)
			{
				return segment.idx == jli.S;
			}
		}

		private sealed class CRN
		{
			public XGSLabDB.Conductors jlk;

			internal bool O(XGSLabDB.Conductors conductor)
			{
				// Matches every conductor sharing the captured conductor's IDMain, including that
				// conductor itself.
				return conductor.IDMain == jlk.IDMain;
			}
		}

		private sealed class URN
		{
			public OIN jll;

			internal bool XN(OIN node)
			{
				// The node matches only when FieldGeometry.O for the two coordinate triples is
				// strictly below HFX.NX. It must also be a different node, with a different ID and
				// IDMain, that has the same Part and LibCond.
				if (FieldGeometry.O(node.X, node.Y, node.Z, jll.X, jll.Y, jll.Z) < HFX.NX)
				{
					return node.ID != jll.ID && node.IDMain != jll.IDMain && node.Part == jll.Part && node.LibCond == jll.LibCond;
				}
				return false;
			}
		}

		private sealed class RRN
		{
			public XGSLabDB.Connections jlm;

			internal bool O(XGSLabDB.Connections connection)
			{
				// All four endpoint fields must agree, so the same pair stored with from and to
				// swapped does not match.
				return connection.from_id == jlm.from_id && connection.to_id == jlm.to_id && connection.from_side == jlm.from_side && connection.to_side == jlm.to_side;
			}
		}

		private sealed class VRN
		{
			public XGSLabDB.Conductors jln;

			internal bool O(XGSLabDB.Conductors conductor)
			{
				return conductor.IDMain == jln.IDMain;
			}

			internal bool AN(XGSLabDB.Conductors conductor)
			{
				return conductor.IDMain == jln.IDMain;
			}
		}

		private sealed class IRN
		{
			public XGSLabDB.Connections jlo;

			/// <summary>
			/// O finds the conductor a connection starts from and AN the one it ends at, both by
			/// conductor ID; MRN works the same way.
			/// </summary>
			internal bool O(XGSLabDB.Conductors conductor)
			{
				return conductor.ID == jlo.from_id;
			}

			internal bool AN(XGSLabDB.Conductors conductor)
			{
				return conductor.ID == jlo.to_id;
			}
		}

		private sealed class QRN
		{
			public LayoutControlGroup jlp;

			internal bool O(UnitControlEntry item)
			{
				// The cast to object makes this a reference comparison: the entry matches only
				// when its Owner is the very group instance held in jlp.
				return (object)item.Owner == jlp;
			}
		}

		private sealed class BRN
		{
			public int jlq;

			public int AN;

			internal bool O(ElementEx element)
			{
				// Inclusive range on C: with jlq 3 and AN 5, elements with C 3, 4 or 5 match and 6
				// does not; if jlq exceeds AN, nothing matches.
				return element.C >= jlq && element.C <= AN;
			}

			internal bool O(XGSLabDB.Conductors conductor)
			{
				// Conductors must also be enabled, and here the range is tested on idx.
				return conductor.Enabled && conductor.idx >= jlq && conductor.idx <= AN;
			}
		}

		private sealed class GRN
		{
			public string jlr;

			internal bool O(ElementEx element)
			{
				// String equality compares by value and is case-sensitive, so tags that differ
				// only in case do not match; a null jlr matches only null tags.
				return element.Tag == jlr;
			}
		}

		private sealed class ORN
		{
			public string jls;

			internal bool O(ElementEx element)
			{
				return element.Tag == jls;
			}
		}

		private sealed class ZRN
		{
			public string jlt;

			internal bool O(XGSLabDB.Conductors conductor)
			{
				return conductor.Tag == jlt;
			}
		}

		private sealed class SRN
		{
			public XGSLabDB.Conductors jlu;

			internal bool O(ElementEx element)
			{
				return element.C == jlu.idx;
			}
		}

		private sealed class WRN
		{
			public XGSLabDB.Conductors jlv;

			internal bool O(ElementEx element)
			{
				return element.C == jlv.idx;
			}
		}

		private sealed class KRN
		{
			public List<XGSLabDB.Conductors> jlw;

			public List<ElementEx> jlx;

			public int jly;

			public Func<ElementEx, bool> jlz;

			public Func<SPDItem, bool> jma;

			public Func<ElementEx, bool> jmb;

			public Func<SPDItem, bool> jmc;

			internal bool O(ElementEx element)
			{
				// jlw[jly] throws ArgumentOutOfRangeException when jly lies outside the list.
				return element.C == jlw[jly].idx;
			}

			internal bool O(SPDItem item)
			{
				// Matches the SPD item for the indexed conductor at the first element of jlx, with
				// Type equal to the string of EnumZTyp's zero value; First throws
				// InvalidOperationException when jlx is empty.
				return item.IDConductor == jlw[jly].idx && item.IDElement == jlx.First().idx && item.Type == default(EnumZTyp).ToString();
			}

			internal bool AN(ElementEx element)
			{
				return element.C == jlw[jly].idx;
			}

			internal bool AN(SPDItem item)
			{
				// The same test runs against the last element of jlx, so with a one-element list a
				// single item satisfies both O and AN.
				return item.IDConductor == jlw[jly].idx && item.IDElement == jlx.Last().idx && item.Type == default(EnumZTyp).ToString();
			}
		}

		private sealed class YRN
		{
			public XGSLabDB.Segments jmd;

			public Func<ElementEx, bool> jme;

			public Func<ElementEx, bool> jmf;

			internal bool O(ElementEx element)
			{
				return element.S == jmd.idx;
			}

			internal bool AN(ElementEx element)
			{
				return element.S == jmd.idx;
			}
		}

		private sealed class HRN
		{
			public XGSLabDB.Conductors jmg;

			internal bool O(XGSLabDB.Segments segment)
			{
				return segment.C == jmg.ID;
			}
		}

		private sealed class MRN
		{
			public XGSLabDB.Connections jmh;

			internal bool O(XGSLabDB.Conductors conductor)
			{
				return conductor.ID == jmh.from_id;
			}

			internal bool AN(XGSLabDB.Conductors conductor)
			{
				return conductor.ID == jmh.to_id;
			}
		}

		private sealed class TRN
		{
			public ElementEx jmi;

			internal bool O(XGSLabDB.ZItems item)
			{
				// Matches the Z item of one element by its conductor C and its idx, with Type
				// equal to the string of EnumZTyp's zero value.
				return item.IDConductor == jmi.C && item.IDElement == jmi.idx && item.Type == default(EnumZTyp).ToString();
			}
		}

		private sealed class DRN
		{
			public XGSLabDB.Conductors jmj;

			public Func<XGSLabDB.GPRItems, bool> jmk;

			/// <summary>
			/// Segments are tested against the conductor's ID, but elements and GPR items are
			/// tested against its idx.
			/// </summary>
			internal bool O(XGSLabDB.Segments segment)
			{
				return segment.C == jmj.ID;
			}

			internal bool O(ElementEx element)
			{
				return element.C == jmj.idx;
			}

			internal bool O(XGSLabDB.GPRItems item)
			{
				return item.IDConductor == jmj.idx;
			}
		}

		private sealed class AVN
		{
			public IApplication jml;

			internal bool O(XGSLabDB.Conductors conductor)
			{
				// Like XRN, but keeps only the disabled conductors of the current project.
				return conductor.IDProject == jml.Project.IDProject && !conductor.Enabled;
			}
		}

		private sealed class NVN
		{
			public XGSLabDB.Conductors jmm;

			internal bool O(ElementEx element)
			{
				return element.C == jmm.idx;
			}
		}

		private sealed class XVN
		{
			public XGSLabDB.Conductors jmn;

			internal bool O(XGSLabDB.Segments segment)
			{
				return segment.C == jmn.ID;
			}
		}
	}
}
