/*
 * Turns conductor and connection records from a database context into drawn entities, and keeps
 * the entity, block, layer and record lists that back the drawing. The constructor fills the
 * entity, block and layer lists, calls Initialize, then loads three entity sets into the context
 * so that the lookups that read their Local collections find rows. Deleting a conductor or
 * connection goes through every record whose IDMain equals the main record's ID. For each, it
 * takes the matching CadEntities out of fkw and sets IdCad to 0. Failures are stored as messages
 * in fkq and the caller gets false. Other helpers convert and explode imported entities, split
 * point chains into segments, size spheres for collapsed connections from cable screen sizes, and
 * group conductors by their main record.
 */
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using XglCadLibrary;
using XglCadLibrary.Classes.Layers;
using XglCadLibrary.Entities;

namespace A
{
	public partial class CadManager : KL
	{
		/// <summary>
		/// Declared with new, so it hides the KL member of the same name; the soil makers, VQN.NN
		/// and the sphere-scale lookup all receive this field.
		/// </summary>
		private new IApplication O;

		/// <summary>
		/// Context whose Local collections the lookups below read; the constructor loads
		/// CadEntities, ConductorSymbols and CadLayers into it.
		/// </summary>
		private GsDataEntities fjs;

		/// <summary>
		/// When true, ConvertEntities leaves its list unchanged; the flag is also passed to the
		/// soil makers, and its negation goes to ImperialConversion.O when sizing spheres.
		/// </summary>
		private bool fjt;

		private bool editable;

		private bool refreshNeeded;

		private bool fju;

		private int fjv;

		private XGSLabGlobals.Enums.ShieldReference fjw;

		private XGSLabGlobals.Enums.CondType fjx;

		private int fjy;

		private string fjz;

		private int fka;

		private bool fkb;

		private const string SourceIdKey = "SourceID";

		private List<Entity> fkd;

		private List<Entity> fke;

		/// <summary>
		/// Blocks that ExplodeBlockReferences finds by name for each reference in fkg.
		/// </summary>
		private List<Block> fkf;

		/// <summary>
		/// Every item must be a BlockReference, because ExplodeBlockReferences casts each one;
		/// entries are replaced in place by exploded copies.
		/// </summary>
		private List<Entity> fkg;

		private List<Entity> fkh;

		private List<Entity> fki;

		private List<Entity> fkj;

		/// <summary>
		/// Every item must be an XglConnection, because both sphere helpers cast the whole list.
		/// </summary>
		private List<Entity> fkk;

		private List<Entity> fkl;

		/// <summary>
		/// The colour of the layer named Connections is read from this list for the
		/// collapsed-connection spheres.
		/// </summary>
		private List<LayerEx> fkm;

		private List<LayerEx> fkn;

		private TZN fko;

		private HZN fkp;

		/// <summary>
		/// Error messages from the deletion methods, which catch their exceptions and return false
		/// instead of throwing.
		/// </summary>
		private List<string> fkq;

		private List<XglCustomView> fkr;

		private TextStyleKeyedCollection fks;

		private LineTypeKeyedCollection fkt;

		private YZN fku;

		/// <summary>
		/// Record list that DeleteConductorEntities searches instead of fkw when fromList is true.
		/// </summary>
		private List<CadEntities> fkv;

		/// <summary>
		/// Drawn records, matched to conductors and connections by IdCad.
		/// </summary>
		private ObservableCollection<CadEntities> fkw;

		private ObservableCollection<Conductors> fkx;

		private ObservableCollection<Connections> fky;

		private ObservableCollection<ConductorSymbols> fkz;

		private ObservableCollection<CadLayers> fla;

		private OperationStatus flb;

		private bool flc;

		/// <summary>Raised after the CAD records are saved (EJN attaches and clears it).</summary>
		public EventHandler fld;

		/// <summary>Set by the editor before its first load, so that load is a full reload.</summary>
		public bool IN;

		/// <summary>Whether saving reports its progress steps; JN turns it off while it works.</summary>
		public bool NN = true;

		public XSN Settings;

		/// <summary>Initialize under the name the main window calls after opening or saving a project.</summary>
		public bool XN(IApplication host) => Initialize(host);

		/// <summary>LoadFromDatabase and Load under the name their callers (and Load itself) use.</summary>
		public bool XN(CadDataKind kind) => LoadFromDatabase(kind);

		public bool XN(List<CadDataKind> items) => Load(items);

		/// <summary>SaveJson under the name the main window calls.</summary>
		public bool XN(bool simple, out bool sinChange) => SaveJson(simple, out sinChange);

		/// <summary>ClearModel under the name its callers use: the step before the manager is loaded again
		/// (MainWindow.Distribution before Initialize, EJN as the design window opens); nothing else calls ClearModel.</summary>
		public void EN() => ClearModel();

		/// <summary>LoadSoil under the name its callers use (CadManager.RegenerateAndLayers before adding the soil zones; EPN after a soil zone is picked, then reading Host.SoilZones).</summary>
		public void XN(bool reload) => LoadSoil(reload);

		/// <summary>
		/// The parameter is assigned after the first assignment of editable, so the stored value is
		/// always the caller's.
		/// </summary>
		public CadManager(IApplication owner, bool editable)
		{
			this.editable = true;
			refreshNeeded = true;
			fkd = new List<Entity>();
			fke = new List<Entity>();
			fkf = new List<Block>();
			fkg = new List<Entity>();
			fkh = new List<Entity>();
			fki = new List<Entity>();
			fkj = new List<Entity>();
			fkk = new List<Entity>();
			fkl = new List<Entity>();
			fkm = new List<LayerEx>();
			fkn = new List<LayerEx>();
			fkq = new List<string>();
			fkr = new List<XglCustomView>();
			fks = new TextStyleKeyedCollection();
			fkt = new LineTypeKeyedCollection();
			fku = new YZN();
			flc = true;
			this.editable = editable;
			// Initialize must run before the loads below, because the context they use is read after this
			// call.
			Initialize(owner);
			// Load fills each set's Local collection; kys reads ConductorSymbols.Local and
			// DeleteConnectionEntities reads CadEntities.Local.
			fjs.CadEntities.Load();
			fjs.ConductorSymbols.Load();
			fjs.CadLayers.Load();
		}

		private Line CreateBackgroundLine(Background background, string layerName)
		{
			try
			{
				// Z values are negated, so stored Zs = 2.0 and Ze = 3.0 give end points at Z =
				// -2.0 and Z = -3.0.
				Line line = new Line(new Point3D(background.Xs, background.Ys, -background.Zs), new Point3D(background.Xe, background.Ye, -background.Ze));
				// A null or empty layer name falls back to the Default layer.
				line.LayerName = !string.IsNullOrEmpty(layerName) ? layerName : XglCadLayers.Default.ToString();
				return line;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Only records of type 11, the type XN keeps for connections, are checked. Such a record
		/// is enabled only when the conductors at both ends are enabled. Any other type, or a type
		/// 11 record with no matching connection, counts as enabled.
		/// </summary>
		private bool IsEntityEnabled(CadEntities entity)
		{
			if (entity.Type == 11)
			{
				Connections connection = fky.FirstOrDefault(c => c.IdCad == entity.IdCad);
				if (connection != null)
				{
					Conductors from = fjs.Conductors.Local.FirstOrDefault(c => c.ID == connection.from_id);
					Conductors to = fjs.Conductors.Local.FirstOrDefault(c => c.ID == connection.to_id);
					if (from.Enabled)
					{
						return to.Enabled;
					}
					return false;
				}
			}
			return true;
		}

		private CadEntities CreateCadEntity(Conductors conductor, XGSLabGlobals.Enums.XglEntityType type, string layerName, int idCad)
		{
			try
			{
				CadEntities obj = new CadEntities
				{
					Type = (int)type
				};
				obj.LayerName = !string.IsNullOrEmpty(layerName) ? layerName : XglCadLayers.Default.ToString();
				// Infos comes from kyt for every type except Cable, which takes it from the
				// one-argument FN below.
				obj.Infos = kyt(conductor);
				obj.IdCad = idCad;
				obj.Enabled = conductor.Enabled;
				CadEntities entity = obj;
				// A rod conductor is stored as type 10 instead of the conductor enum value.
				if (type == XGSLabGlobals.Enums.XglEntityType.Conductor && conductor.Rod)
				{
					entity.Type = 10;
				}
				if (type == XGSLabGlobals.Enums.XglEntityType.Cable)
				{
					entity.Infos = FN(conductor);
				}
				return entity;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Finds the symbol records whose IdCond equals the conductor's ID and maps each to its own
		/// conductor's IdCad. It then looks up the fkw record with that IdCad and drops records of
		/// type 1 and of types 12 to 15. A null conductor gives null, which FN replaces with an
		/// empty list.
		/// </summary>
		private List<CadEntities> kys(Conductors conductor)
		{
			if (conductor == null)
			{
				return null;
			}
			List<CadEntities> result = new List<CadEntities>();
			IEnumerable<ConductorSymbols> symbols = fjs.ConductorSymbols.Local.Where(s => s.IdCond == conductor.ID);
			// GetValueOrDefault turns a null IdCad into 0, which matches only a record whose IdCad
			// is also 0.
			List<int> ids = symbols?.Select(s => s.Conductors.IdCad.GetValueOrDefault()).ToList();
			ids?.ForEach(id =>
			{
				CadEntities entity = fkw.FirstOrDefault(e => e.IdCad == id);
				if (entity != null)
				{
					result.Add(entity);
				}
			});
			result.RemoveAll(e => e.Type == 1);
			result.RemoveAll(e => e.Type == 12 || e.Type == 13 || e.Type == 14 || e.Type == 15);
			return result;
		}

		/// <summary>
		/// The first list holds the type 11 records of every connection with this conductor at
		/// either end. The second holds only those with both ends among others. Example: a
		/// connection from 3 to 7 is in both lists when others has IDs 3 and 7, and only in the
		/// first when others has ID 3 alone.
		/// </summary>
		private (List<CadEntities>, List<CadEntities>) XN(Conductors conductor, List<Conductors> others = null)
		{
			if (conductor == null)
			{
				return (null, null);
			}
			List<CadEntities> connections = new List<CadEntities>();
			List<CadEntities> innerConnections = new List<CadEntities>();
			IEnumerable<Connections> enumerable = fky.Where(c => c.from_id == conductor.ID || c.to_id == conductor.ID);
			List<Connections> linked = enumerable?.ToList();
			List<int> ids = others?.Select(c => c.ID).ToList();
			foreach (Connections item in linked)
			{
				CadEntities entity = fkw.FirstOrDefault(e => e.IdCad == item.IdCad);
				connections.Add(entity);
				if (ids != null && ids.Contains(item.from_id) && ids.Contains(item.to_id))
				{
					innerConnections.Add(entity);
				}
			}
			// Nulls come from connections with no drawn record; they are removed before the Type
			// filters, which would otherwise read Type on null.
			connections.RemoveAll(e => e == null);
			innerConnections.RemoveAll(e => e == null);
			connections.RemoveAll(e => e.Type != 11);
			innerConnections.RemoveAll(e => e.Type != 11);
			return (connections, innerConnections);
		}

		/// <summary>
		/// Does nothing when fjt is set. In the XN case, the result of the Meters-to-Feet call
		/// replaces the caller's list through ref, and the layer collection from the first call is
		/// not used.
		/// </summary>
		private void ConvertEntities(ref List<Entity> entities, CadDataKind mode)
		{
			if (fjt)
			{
				return;
			}
			switch (mode)
			{
				case CadDataKind.AN:
				case CadDataKind.JN:
				case CadDataKind.EN:
					YSN.O(entities, true);
					return;
				case CadDataKind.NN:
					YSN.O(entities);
					return;
				case CadDataKind.XN:
					LayerKeyedCollection layerCollection;
					YSN.O(entities, linearUnitsType.Meters, out layerCollection);
					List<Entity> list = YSN.O(entities, linearUnitsType.Meters, linearUnitsType.Feet, null);
					entities = list.ToList();
					return;
				default:
					return;
			}
		}

		/// <summary>
		/// Each reference is rebuilt at its insertion point with a one-block collection in Meters
		/// and exploded. It then takes the original layer, its block's Units is set to Meters, and
		/// the copy replaces the reference at the same position.
		/// </summary>
		private void ExplodeBlockReferences()
		{
			linearUnitsType units = linearUnitsType.Meters;
			int referenceIndex = 0;
			while (referenceIndex < fkg.Count)
			{
				BlockReference reference = (BlockReference)fkg[referenceIndex];
				// Every reference's BlockName must match a block in fkf, because the found index
				// is used directly.
				int index = fkf.FindIndex(b => b.Name == reference.BlockName);
				Block block = fkf[index];
				BlockKeyedCollection collection = new BlockKeyedCollection();
				collection.Add(block);
				BlockReference exploded = new BlockReference(reference.InsertionPoint.X, reference.InsertionPoint.Y, reference.InsertionPoint.Z, reference.BlockName, units, collection, 0.0);
				exploded.Explode(collection, true, false, null, false);
				exploded.LayerName = reference.LayerName;
				fkf[index].Units = units;
				fkg[referenceIndex] = exploded;
				referenceIndex++;
			}
		}

		/// <summary>
		/// Builds one segment per pair of neighbouring points, so 4 points give 3 lines and a
		/// single point gives an empty list; null or empty input gives null. Each end point is a
		/// new Point3D built from the array's coordinates.
		/// </summary>
		private static List<XglLine> CreateLines(string layerName, int sourceId, int parentId, Point3D[] points)
		{
			if (points == null)
			{
				return null;
			}
			if (points.Length == 0)
			{
				return null;
			}
			List<XglLine> list = new List<XglLine>();
			for (int i = 0; i < points.Length - 1; i++)
			{
				Point3D start = new Point3D(points[i].X, points[i].Y, points[i].Z);
				Point3D end = new Point3D(points[i + 1].X, points[i + 1].Y, points[i + 1].Z);
				XglLine line = new XglLine(start, end, 0)
				{
					SourceID = sourceId
				};
				line.LayerName = layerName;
				line.ParentID = parentId;
				list.Add(line);
			}
			return list;
		}

		public void LoadSoil(bool reload = false)
		{
			// Creating either soil maker forces a refresh, so the first call always refreshes,
			// whatever reload says.
			if (fko == null)
			{
				fko = new TZN(O, fjt);
				reload = true;
			}
			if (fkp == null)
			{
				fkp = new HZN(O, fjt);
				reload = true;
			}
			if (reload)
			{
				fko.Refresh();
				// The refresh runs first, so Selectable is cleared on the zones and layers it
				// produced.
				fko.SoilZones?.ForEach(zone => zone.Selectable = false);
				fkp.Refresh();
				fkp.SoilLayers?.ForEach(layer => layer.Selectable = false);
			}
		}

		/// <summary>
		/// Looks up the main conductor in fkx; an unknown ID is thrown, caught and stored in fkq. A
		/// main with IdCad 0 has nothing drawn and returns true at once. Otherwise each conductor
		/// whose IDMain equals the main's ID loses its symbols and connections unless those are
		/// skipped. Its own record is then removed from fkw, and its IdCad is set to 0.
		/// </summary>
		private bool DeleteConductorEntities(int id, bool fromList = false, bool skipSymbols = false, bool skipConnections = false, bool refresh = true)
		{
			try
			{
				Conductors main = fkx.SingleOrDefault(c => c.ID == id);
				if (main == null)
				{
					throw new Exception(GDN.O(304895));
				}
				if (main.IdCad == 0)
				{
					return true;
				}
				foreach (Conductors item in fkx.Where(c => c.IDMain == main.ID).ToList())
				{
					if (!skipSymbols)
					{
						FN(item, false);
					}
					if (!skipConnections)
					{
						XN(item, true, false);
					}
					// With fromList the record is found in fkv, but it is still removed from fkw.
					CadEntities entity = fromList
						? fkv.SingleOrDefault(e => e.IdCad == item.IdCad)
						: fkw.SingleOrDefault(e => e.IdCad == item.IdCad);
					if (entity != null)
					{
						fkw.Remove(entity);
						CN(entity, true);
					}
					// IdCad 0 is the value that makes the early return treat a conductor as not
					// drawn.
					item.IdCad = 0;
				}
				// The screen is refreshed once after the whole group, not per conductor.
				if (refresh)
				{
					VQN.NN(O);
				}
				return true;
			}
			catch (Exception ex)
			{
				fkq.Add(ex.Message);
				return false;
			}
		}

		// The deletion steps DeleteConductorEntities calls.

		/// <summary>Deletes the symbol records of a conductor (kys) and their drawn entities, as
		/// DeleteConductorEntities does for the conductor's own record.</summary>
		private void FN(Conductors conductor, bool refresh)
		{
			foreach (CadEntities entity in kys(conductor) ?? new List<CadEntities>())
			{
				fkw.Remove(entity);
				CN(entity, true);
			}
			if (refresh)
			{
				VQN.NN(O);
			}
		}

		/// <summary>Deletes the connection records of a conductor (DeleteConductorEntities, unless skipped).</summary>
		private void XN(Conductors conductor, bool all, bool refresh)
		{
			// Which of the conductor's connections go with it, as the flag chooses, is in no file.
			throw new NotSupportedException("CadManager.XN(Conductors, bool, bool): the deletion of a conductor's connections is in no file.");
		}

		/// <summary>Takes a deleted record's entity out of the drawing's lists.</summary>
		private void CN(CadEntities entity, bool refresh)
		{
			// How a deleted record leaves the drawing's lists is in no file.
			throw new NotSupportedException("CadManager.CN(CadEntities, bool): the removal of a deleted record's drawn entity is in no file.");
		}

		private bool DeleteConnectionEntities(int id, bool refresh = false)
		{
			try
			{
				ObservableCollection<CadEntities> local = fjs.CadEntities.Local;
				Connections main = fky.SingleOrDefault(c => c.ID == id);
				if (main == null)
				{
					throw new Exception(GDN.O(313249));
				}
				// Same pattern as DeleteConductorEntities, applied to the connections in fky;
				// refresh defaults to false here.
				foreach (Connections item in fky.Where(c => c.IDMain == main.ID).ToList())
				{
					CadEntities entity = fkw.SingleOrDefault(e => e.IdCad == item.IdCad);
					if (entity != null)
					{
						fkw.Remove(entity);
						CN(entity, true);
					}
					item.IdCad = 0;
				}
				if (refresh)
				{
					VQN.NN(O);
				}
				return true;
			}
			catch (Exception ex)
			{
				fkq.Add(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Adds one sphere at the midpoint of each collapsed connection, sized from the largest
		/// screen diameter at their ends. No collapsed connections gives an empty list, and any
		/// exception also gives an empty list.
		/// </summary>
		private List<Entity> CreateCollapsedConnectionSpheres()
		{
			try
			{
				List<Entity> list = new List<Entity>();
				if (fkk.Count == 0)
				{
					return list;
				}
				string layerName = XglCadLayers.Connections.ToString();
				Color color = fkm.FirstOrDefault(l => l.Name == layerName).Color;
				// A largest diameter of 0.04 gives a radius of 1.5 × 0.04 / 2 = 0.03, before the
				// sphere scale factor is applied.
				double radius = 1.5 * GetMaxScreenDiameter() / 2.0;
				radius *= ImperialConversion.O(YB.krx(O).SphereScale, !fjt);
				foreach (XglConnection item in fkk.Cast<XglConnection>())
				{
					if (item.IsCollapsed)
					{
						XglSphere sphere = new XglSphere(0.5 * (item.StartPoint + item.EndPoint), radius, color);
						sphere.LayerName = layerName;
						// LinkedID carries the connection's SourceID, tying the sphere to its
						// connection.
						sphere.LinkedID = item.SourceID;
						// The disabled colour is applied only for disabled items, by entity colour.
						// Enabled items fall back to the layer colour.
						sphere.Color = XglGlobalVars.DisabledColor;
						sphere.ColorMethod = item.Enabled ? colorMethodType.byLayer : colorMethodType.byEntity;
						list.Add(sphere);
					}
				}
				return list;
			}
			catch
			{
				return new List<Entity>();
			}
		}

		/// <summary>
		/// Collects the conductors at both ends of each collapsed connection, matching
		/// Conductors.Local by the first item of FromRef and ToRef. Each one's IdCond selects a
		/// LibSC row, whose scrn_d plus scrn_c is divided by 1000. Example: scrn_d 30 and scrn_c 10
		/// give 0.04. A conductor counted twice does not change the maximum.
		/// </summary>
		private double GetMaxScreenDiameter()
		{
			// The list is seeded with 0.0, so an empty set of collapsed connections still yields
			// a value.
			List<double> diameters = new List<double> { 0.0 };
			List<Conductors> collapsedEnds = new List<Conductors>();
			ObservableCollection<Conductors> local = fjs.Conductors.Local;
			foreach (XglConnection item in fkk.Cast<XglConnection>())
			{
				if (item.IsCollapsed)
				{
					// A null FromRef or ToRef compares the ID with null, so that end is not
					// matched.
					Conductors from = local.FirstOrDefault(c => c.ID == item.FromRef?.Item1);
					Conductors to = local.FirstOrDefault(c => c.ID == item.ToRef?.Item1);
					if (from != null)
					{
						collapsedEnds.Add(from);
					}
					if (to != null)
					{
						collapsedEnds.Add(to);
					}
				}
			}
			List<LibSC> libraryCables = O.Project.ctx.LibSC.Local.ToList();
			foreach (Conductors item2 in collapsedEnds)
			{
				LibSC cable = libraryCables.FirstOrDefault(l => l.ID == item2.IdCond);
				diameters.Add((cable.scrn_d + cable.scrn_c) / 1000.0);
			}
			return diameters.Max();
		}

		/// <summary>
		/// Null or empty input gives null. A main conductor (IDMain 0) adds a one-item group. A
		/// sub-conductor adds a group with its main only while that main is still in remaining.
		/// Example: [A, B], with B under A, gives [[A]], since A is removed when it is added.
		/// </summary>
		private List<List<Conductors>> GroupConductors(List<Conductors> source)
		{
			if (source == null)
			{
				return null;
			}
			if (source.Count == 0)
			{
				return null;
			}
			List<List<Conductors>> groups = new List<List<Conductors>>();
			List<Conductors> remaining = source.ToList();
			foreach (Conductors item in source.ToList())
			{
				if (item.IDMain == 0)
				{
					groups.Add(new List<Conductors> { item });
					remaining.RemoveAll(c => c.ID == item.ID);
				}
				else
				{
					List<Conductors> main = remaining.Where(c => c.ID == item.IDMain).ToList();
					if (main.Any())
					{
						groups.Add(main);
						remaining.RemoveAll(c => c.ID == item.IDMain);
					}
				}
			}
			return groups;
		}

		/// <summary>
		/// When the group count equals count, index picks directly. Otherwise only the end
		/// positions resolve, to the first and last groups. Example: count 3 with 2 groups gives
		/// the first for index 0, the last for 2 and null for 1.
		/// </summary>
		private List<Conductors> GetGroup(List<List<Conductors>> groups, int index, int count)
		{
			if (groups == null)
			{
				return null;
			}
			if (groups.Count == count)
			{
				return groups[index];
			}
			if (index == 0)
			{
				return groups.First();
			}
			if (index == count - 1)
			{
				return groups.Last();
			}
			return null;
		}

		/// <summary>
		/// Copies five fields; a null source leaves target unchanged and returns false.
		/// </summary>
		private bool CopyProperties(Conductors target, Conductors source)
		{
			if (source == null)
			{
				return false;
			}
			target.IDLayer = source.IDLayer;
			target.Tag = source.Tag;
			target.IdCondType = source.IdCondType;
			target.IdCond = source.IdCond;
			target.E = source.E;
			return true;
		}
	}
}
