/*
 * Reads and clears per-project rows of an Entity Framework GsDataEntities context: soil zones and
 * layers, net cells and buses, CAD layers, GPR items and whole named tables. The readers filter by
 * a project ID that defaults to 1. The soil readers first call a seeding step when the project has
 * no rows at all, and the net readers load a set only when nothing of it is tracked and the module
 * is ModuleOrCell. The deleters remove entities through each set's Local collection with change
 * detection off and then call NN, while most table-wide resets pass a table name to XN followed by
 * NN. Each reader returns null on a ReflectionTypeLoadException, and each delete or reset method
 * catches every exception without rethrowing it.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
namespace A
{
    public static partial class UFX
		{

		/// <summary>
		/// Seeds, then returns only the Enabled zone rows of the project. Callers can get an empty
		/// list when db is null, or null when a ReflectionTypeLoadException is caught.
		/// </summary>
		public static List<SoilZoneItems> GetSoilZoneItems_byProject(GsDataEntities db, EnumSoilZones zone, int projectId = 1)
		{
			try
			{
				if (db == null) return new List<SoilZoneItems>();
				// The check counts rows of any Enabled state, so a project whose zones are all
				// disabled is not reseeded and gets an empty list.
				if (!(db.SoilZoneItems.Any(f => f.IDProject == projectId)))
				{
					O(db, zone, projectId);
				}

				return db.SoilZoneItems.Where(f => (f.Enabled == true && f.IDProject == projectId)).ToList();
			}
			catch (global::System.Reflection.ReflectionTypeLoadException ex)
			{
				O(ex);
				return null;
			}
		}
		/// <summary>
		/// An extension method that, unlike the zone reader, returns every layer row of the project
		/// whatever its Enabled flag, ordered by idx, and has no null check on db.
		/// </summary>
		public static List<SoilLayerItems> GetSoilLayerItems_byProject(this GsDataEntities db, EnumSoilZones zone, int projectId = 1)
		{
			try
			{
				if (!(db.SoilLayerItems.Any(f => f.IDProject == projectId)))
				{
					ji(db, zone, projectId);
				}

				return db.SoilLayerItems.Where(f => f.IDProject == projectId).OrderBy(f => f.idx).ToList();
			}
			catch (global::System.Reflection.ReflectionTypeLoadException ex)
			{
				O(ex);
				return null;
			}
		}
		/// <summary>
		/// Queries the database directly, with no seeding, so a project without init rows yields an
		/// empty list.
		/// </summary>
		public static List<SoilLayerItemInit> GetSoilLayerItemInit_byProject(GsDataEntities db, EnumSoilZones zone, int projectId = 1)
		{
			try
			{
				return db.SoilLayerItemInit.Where(f => f.IDProject == projectId).OrderBy(f => f.idx).ToList();
			}
			catch (global::System.Reflection.ReflectionTypeLoadException ex)
			{
				string message = O(ex);
				return null;
			}
		}
		/// <summary>
		/// Makes sure the project has at least one soil layer. When none exists, it creates a
		/// single default layer in zone 1 with Epsr_hf 6 and saves it through NN.
		/// </summary>
		public static List<SoilLayerItems> SoilLayerItems_TrySet(GsDataEntities db, int projectId = 1)
		{
			if ((db == null)) return null;

			try
			{
				List<SoilLayerItems> layers = db.SoilLayerItems.Where(f => f.IDProject == projectId).ToList();
				if ((layers.Count == 0))
				{
					SoilLayerItems layer = new SoilLayerItems()
									   {
										   IDProject = projectId,
										   IDZone = 1,
										   Epsr_hf = 6
									   };
					db.SoilLayerItems.Add(layer);
					// The new entity goes into the returned list as well, so the caller holds the
					// same instance the context tracks and will save.
					layers.Add(layer);
					NN(db);
				}

				return layers;
			}
			catch (global::System.Reflection.ReflectionTypeLoadException ex)
			{
				string message = O(ex);
				return null;
			}
		}
		public static List<NetsCell> GetNetCells(GsDataEntities db, XGSLabGlobals.Enums.XGSLabModule module, int projectId = 1)
		{
			List<NetsCell> cells = null;

			try
			{
				// Loading happens only for ModuleOrCell with an empty Local set. For any other
				// module, or once anything is tracked, the result comes from the entities already
				// in memory.
				if (((db.NetsCell.Local).Count() == 0 && module == XGSLabGlobals.Enums.XGSLabModule.ModuleOrCell))
				{
					db.NetsCell.Load();
				}

				// Keeps cells with NetsFind true, ordered by index; the UNCHECKED variant below
				// takes the complement (NetsFind false).
				cells = (db.NetsCell.Local.Where(cell => cell.NetsFind == true).OrderBy(cell => cell.index)).ToList();
				return cells;
			}
			catch (global::System.Reflection.ReflectionTypeLoadException ex)
			{
				string message = O(ex);
				return null;
			}
		}
		public static List<NetsBus> GetNetBuss(GsDataEntities db, XGSLabGlobals.Enums.XGSLabModule module, int projectId = 1)
		{
			List<NetsBus> buses = null;

			try
			{
				if (((db.NetsBus.Local).Count() == 0 && module == XGSLabGlobals.Enums.XGSLabModule.ModuleOrCell))
				{
					db.NetsBus.Load();
				}

				buses = (db.NetsBus.Local.Where(bus => bus.NetsFind == true).OrderBy(bus => bus.index)).ToList();
				return buses;
			}
			catch (global::System.Reflection.ReflectionTypeLoadException ex)
			{
				O(ex);
				return null;
			}
		}
		/// <summary>
		/// Same loading rule as GetNetCells, but it returns the cells whose NetsFind is false.
		/// </summary>
		public static List<NetsCell> GetNetCells_UNCHECKED(GsDataEntities db, XGSLabGlobals.Enums.XGSLabModule module, int projectId = 1)
		{
			List<NetsCell> cells = null;

			try
			{
				if (((db.NetsCell.Local).Count() == 0 && module == XGSLabGlobals.Enums.XGSLabModule.ModuleOrCell))
				{
					db.NetsCell.Load();
				}

				cells = (db.NetsCell.Local.Where(cell => cell.NetsFind == false).OrderBy(cell => cell.index)).ToList();
				return cells;
			}
			catch (global::System.Reflection.ReflectionTypeLoadException ex)
			{
				string message = O(ex);
				return null;
			}
		}
		/// <summary>
		/// Same body as GetNetBuss_UNCHECKED below: buses with NetsFind false, ordered by index.
		/// </summary>
		public static List<NetsBus> GetNetBus_UNCHECKED(GsDataEntities db, XGSLabGlobals.Enums.XGSLabModule module, int projectId = 1)
		{
			List<NetsBus> buses = null;

			try
			{
				if (((db.NetsBus.Local).Count() == 0 && module == XGSLabGlobals.Enums.XGSLabModule.ModuleOrCell))
				{
					db.NetsBus.Load();
				}

				buses = (db.NetsBus.Local.Where(bus => bus.NetsFind == false).OrderBy(bus => bus.index)).ToList();
				return buses;
			}
			catch (global::System.Reflection.ReflectionTypeLoadException ex)
			{
				O(ex);
				return null;
			}
		}
		public static List<NetsBus> GetNetBuss_UNCHECKED(GsDataEntities db, XGSLabGlobals.Enums.XGSLabModule module, int projectId = 1)
		{
			List<NetsBus> buses = null;

			try
			{
				if (((db.NetsBus.Local).Count() == 0 && module == XGSLabGlobals.Enums.XGSLabModule.ModuleOrCell))
				{
					db.NetsBus.Load();
				}

				buses = (db.NetsBus.Local.Where(bus => bus.NetsFind == false).OrderBy(bus => bus.index)).ToList();
				return buses;
			}
			catch (global::System.Reflection.ReflectionTypeLoadException ex)
			{
				O(ex);
				return null;
			}
		}
		public static List<CadLayers> GetCadLayers(GsDataEntities db, int projectId = 1)
		{

			try
			{
				if ((db.CadLayers.Local).Count() == 0)
				{
					db.CadLayers.Load();
				}

				// Loading happens only when nothing is tracked, and this query still runs against
				// the database, filtered by project and ordered by ID.
				return db.CadLayers.Where(d => d.IDProject == projectId).OrderBy(d => d.ID).ToList();
			}
			catch (global::System.Reflection.ReflectionTypeLoadException ex)
			{
				string message = O(ex);
				return null;
			}
		}
		/// <summary>
		/// Removes the project's soil layers. Any exception is caught and not rethrown, so the
		/// caller gets no sign of failure.
		/// </summary>
		public static void DeleteSoilLayerItems(GsDataEntities db, int projectId = 1)
		{

			try
			{
				// Change detection is off during the bulk removal and is turned back on before NN,
				// and again in finally in case a step throws.
				db.Configuration.AutoDetectChangesEnabled = false;
				// The two passes filter differently. If layers of project 3 are already tracked,
				// disabled ones are removed too; if none are tracked, only Enabled rows are
				// removed after the load.
				var items = db.SoilLayerItems.Local.Where(item => (item.IDProject == projectId)).ToList();
				if ((items.Count == 0))
				{
					// Removing from Local marks tracked entities Deleted; when nothing for the
					// project is tracked yet, the set is loaded and the Enabled rows of projectId
					// are removed.
					db.SoilLayerItems.Load();
					items = db.SoilLayerItems.Local.Where(item => (item.Enabled == true && item.IDProject == projectId)).ToList();
				}

				foreach (var item in items)
				{
					db.SoilLayerItems.Local.Remove(item);
				}

				db.Configuration.AutoDetectChangesEnabled = true;
				NN(db);
			}
			catch (System.Exception ex)
			{
				string message = ex.Message;
				if ((ex.InnerException != null))
					message = message + ("\r\n" + ex.InnerException.Message);
			}
			finally
			{
				db.Configuration.AutoDetectChangesEnabled = true;
			}
		}
		/// <summary>
		/// Same removal pattern as DeleteSoilLayerItems, applied to SoilLayerItemInit.
		/// </summary>
		public static void DeleteSoilParam(GsDataEntities db, int projectId = 1)
		{

			try
			{
				db.Configuration.AutoDetectChangesEnabled = false;
				var items = db.SoilLayerItemInit.Local.Where(item => (item.IDProject == projectId)).ToList();
				if ((items.Count == 0))
				{
					db.SoilLayerItemInit.Load();
					items = db.SoilLayerItemInit.Local.Where(item => (item.Enabled == true && item.IDProject == projectId)).ToList();
				}

				foreach (var item in items)
				{
					db.SoilLayerItemInit.Local.Remove(item);
				}

				db.Configuration.AutoDetectChangesEnabled = true;
				NN(db);
			}
			catch (System.Exception ex)
			{
				string message = ex.Message;
				if ((ex.InnerException != null))
					message = message + ("\r\n" + ex.InnerException.Message);
			}
			finally
			{
				db.Configuration.AutoDetectChangesEnabled = true;
			}
		}
		/// <summary>
		/// Runs three steps in order: XN on SoilZoneItems, then NN, then im. An exception in any
		/// step stops the rest and is swallowed.
		/// </summary>
		public static void DeleteAllDbVars(GsDataEntities db, int projectId = 1)
		{

			try
			{
				XN(db, "SoilZoneItems", "");
				NN(db);
				im(db);
			}
			catch (global::System.Exception ex)
			{
				string message = ex.Message;
				if ((ex.InnerException != null))
				{
					message = message + ("\r\n" + ex.InnerException.Message);
				}
			}
		}
		/// <summary>
		/// Changes the schema with raw SQL, so the SoilLayerItemInit methods and the idx ordering
		/// of the layer reader depend on it not having run. If the DROP fails, the column is left
		/// in place.
		/// </summary>
		public static void Del_Single_DbVar(GsDataEntities db, int projectId = 1)
		{

			try
			{
				string sql = "DROP TABLE SoilLayerItemInit";
				db.Database.ExecuteSqlCommand(sql);
				sql = "alter table SoilLayerItems  drop column Idx";
				db.Database.ExecuteSqlCommand(sql);
				NN(db);
			}
			catch (global::System.Exception ex)
			{
				VL.O("Errore in DeleteDbVars", ex, null);
			}
		}
		/// <summary>
		/// Clears ProjectItems, GPRItems and CadRulers in that order through XN, with a single NN
		/// at the end. The first failure skips the rest.
		/// </summary>
		public static void DeleteDbVars(GsDataEntities db, int projectId = 1)
		{

			try
			{
				XN(db, "ProjectItems", "");
				XN(db, "GPRItems", "");
				XN(db, "CadRulers", "");

				NN(db);
			}
			catch (global::System.Exception ex)
			{
				VL.O("Errore in DeleteDbVars", ex, null);
			}
		}
		/// <summary>
		/// Extension method: XN on CadTrockMemos, then NN, then UN. Errors go to VL.O rather than
		/// to the caller.
		/// </summary>
		public static void ResetCadVars(this GsDataEntities db, int projectId = 1)
		{

			try
			{
				XN(db, "CadTrockMemos", "");
				NN(db);
				UN(db);
			}
			catch (global::System.Exception ex)
			{
				VL.O("Errore in ResetCadVars", ex, null);
			}
		}
		/// <summary>
		/// Same sequence as ResetCadVars, applied to the PrjInfo table.
		/// </summary>
		public static void ResetPrjVars(this GsDataEntities db, int projectId = 1)
		{

			try
			{
				XN(db, "PrjInfo", "");
				NN(db);
				UN(db);
			}
			catch (global::System.Exception ex)
			{
				VL.O("Errore in ResetAcquVars", ex, null);
			}
		}
		/// <summary>
		/// Same Local-removal pattern as DeleteSoilLayerItems, applied to the project's GPRItems.
		/// Change detection is restored in finally.
		/// </summary>
		public static void DeleteGPRItems(GsDataEntities db, int projectId = 1)
		{

			try
			{
				db.Configuration.AutoDetectChangesEnabled = false;
				var items = db.GPRItems.Local.Where(item => (item.IDProject == projectId)).ToList();
				if ((items.Count == 0))
				{
					db.GPRItems.Load();
					items = db.GPRItems.Local.Where(item => (item.Enabled == true && item.IDProject == projectId)).ToList();
				}

				foreach (var item in items)
				{
					bool removed = db.GPRItems.Local.Remove(item);
				}

				db.Configuration.AutoDetectChangesEnabled = true;
				NN(db);
			}
			catch (System.Exception ex)
			{
				string message = ex.Message;
				if ((ex.InnerException != null))
					message = message + ("\r\n" + ex.InnerException.Message);
			}
			finally
			{
				db.Configuration.AutoDetectChangesEnabled = true;
			}
		}
		// Seeding and clearing helpers the methods above call, which no file holds.
		/// <summary>Seeds the soil zone rows of a project that has none.</summary>
		private static void O(GsDataEntities db, EnumSoilZones zone, int projectId)
		{
			// The rows a new project's zones start with are in no file.
			throw new System.NotSupportedException("UFX: the soil zone rows a project is seeded with are in no file");
		}
		/// <summary>Seeds the soil layer rows of a project that has none.</summary>
		private static void ji(GsDataEntities db, EnumSoilZones zone, int projectId)
		{
			// The rows a new project's layers start with are in no file.
			throw new System.NotSupportedException("UFX: the soil layer rows a project is seeded with are in no file");
		}
		/// <summary>Clears the last group of project variables (after the soil zones and NN's).</summary>
		private static void im(GsDataEntities db)
		{
			// Which tables this step clears is in no file.
			throw new System.NotSupportedException("UFX.im: the variables it clears are in no file");
		}
	}
}
