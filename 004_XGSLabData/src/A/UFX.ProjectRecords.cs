/*
 * Copies library conductor and mechanical-data rows from one GsDataEntities database into another,
 * writes timestamped log entries, returns or creates the per-project records, and adds or updates
 * CAD layer rows. The two copy routines match each source row to a target row by CRC code and by
 * description compared in lower case with trailing white space removed. Matched rows get a few
 * fields refreshed and unmatched rows are inserted, and each routine saves once at the end. The
 * per-project getters load their table into the context's Local view only when it is empty, then
 * look up the row for the project id there and add a default row if none exists.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using XGSLabData.db;
using XglCadLibrary.Classes.Layers;
using KFX = A.KFX;
using VL = A.VL;

namespace A
{
	public static partial class UFX
	{
		private static void XN(GsDataEntities source,GsDataEntities target,Dictionary<int, int> materialMap)
		{
		    // Conductor material and covering ids are translated through materialMap, so material
		    // rows must be copied first and every non-zero id used here must be a key in the map,
		    // or the indexer throws KeyNotFoundException.
		    foreach(LibConductors conductor in source.LibConductors)
            {
				LibConductors existing = target.LibConductors.FirstOrDefault(X => X.CrcCode == conductor.CrcCode && (X.Description.ToLower().TrimEnd(new char[0]) == conductor.Description.ToLower().TrimEnd(new char[0])));
				int? value = conductor.cndr_material;
				// A null or zero id is kept unchanged; any other id is mapped, e.g. cndr_material
				// 3 with map {3→7} becomes 7.
				int? material = ((value.HasValue && value.GetValueOrDefault() != 0) ? new int?(materialMap[value.Value]) : conductor.cndr_material);
				value = conductor.cndr_covering;
				int? covering = ((value.HasValue && value.GetValueOrDefault() != 0) ? new int?(materialMap[value.Value]) : conductor.cndr_covering);
				if (existing == null)
				{
					LibConductors labConductors = new LibConductors
					{
						IdCondType = conductor.IdCondType,
						Favorite = conductor.Favorite,
						Description = conductor.Description,
						Manufacturer = conductor.Manufacturer,
						cndr_material = material,
						cndr_d = conductor.cndr_d,
						cndr_s = conductor.cndr_s,
						cndr_covering = covering,
						cndr_t = conductor.cndr_t,
						cndr_r = conductor.cndr_r,
						cndr_l = conductor.cndr_l,
						cndr_c = conductor.cndr_c,
						Notes = conductor.Notes ?? "",
						Reference = conductor.Reference ?? "",
						CrcCode = conductor.CrcCode
					};
					LibConductors entity = target.LibConductors.Add(labConductors);
				}
				else
				{
					// On a match only material, covering, Favorite, Manufacturer, Notes and
					// Reference are refreshed; dimensions and electrical values keep the target's
					// values.
					existing.cndr_material = material;
					existing.cndr_covering = covering;
					existing.Favorite = conductor.Favorite;
					existing.Manufacturer = conductor.Manufacturer;
					existing.Notes = conductor.Notes ?? "";
					existing.Reference = conductor.Reference ?? "";
				}
			}
			// One SaveChanges for the whole loop, so nothing reaches the target until every source
			// row has been handled.
			_ = target.SaveChanges();
		}

        private static void EN(GsDataEntities source,GsDataEntities target)
		{
			foreach (LibMechanicalData data in source.LibMechanicalData)
			{
				// Uses the same match rule as the conductor copy; mechanical data carries no
				// material ids, so it needs no map.
				LibMechanicalData existing = target.LibMechanicalData.FirstOrDefault((X) => X.CrcCode == data.CrcCode && X.Description.ToLower().TrimEnd(new char[0]) == data.Description.ToLower().TrimEnd(new char[0]));
				if (existing == null)
				{

					LibMechanicalData libMechanicalData = new LibMechanicalData
					{
						IdCondType1 = data.IdCondType1,
						IdCondType2 = data.IdCondType2,
						IdCondType3 = data.IdCondType3,
						Favorite = data.Favorite,
						Description = data.Description,
						Manufacturer = data.Manufacturer,
						mchn_d = data.mchn_d,
						mchn_s = data.mchn_s,
						mchn_b = data.mchn_b,
						mchn_c = data.mchn_c,
						mchn_w = data.mchn_w,
						mchn_fy = data.mchn_fy,
						mchn_E = data.mchn_E,
						bndl_n = data.bndl_n,
						bndl_cs = data.bndl_cs,
						bndl_arrng = data.bndl_arrng,
						Notes = data.Notes ?? "",
						Reference = data.Reference ?? "",
						CrcCode = data.CrcCode
					};
					target.LibMechanicalData.Add(libMechanicalData);
				}
				else
				{
					// Only the descriptive fields are refreshed on a match; the mechanical and
					// bundle values of the existing row are left alone.
					existing.Favorite = data.Favorite;
					existing.Manufacturer = data.Manufacturer;
					existing.Notes = data.Notes ?? "";
					existing.Reference = data.Reference ?? "";
				}
			}
			_ = target.SaveChanges();
		}

        public static void O(this GsDataEntities context,string message,XGSLabGlobals.Enums.LogType logType = XGSLabGlobals.Enums.LogType.LogMessage,bool showElapsed = false)
		{
			try
			{
				if (context == null)
				{ return; }
				DateTime dateTime = DateTime.Now;
				if (showElapsed)
				{ 
					// The whole Log table is read into memory and its last entry in returned order
					// is used as the reference time; an empty table adds no elapsed text.
					Log last = context.Log.ToList().LastOrDefault<Log>();
					if (last != null)
					{
						// E.g. last entry at 10:00:00 and now 10:00:12.5 gives TotalSeconds 12.5,
						// formatted into the text appended to the message.
						TimeSpan TS = dateTime - last.CreatedAt;
						message += string.Format(KFX.O(169284), TS.TotalSeconds);
					}
				}
				Log log = new Log()
				{
					CreatedAt = dateTime,
					Type = (int)logType,
					Message = message
				};
				Log log2 = context.Log.Add(log);
				// Each log call saves at once, which also commits any other pending changes on the
				// same context.
				_ = context.SaveChanges();
			}
			catch (Exception ex)
			{ VL.O(KFX.O(169325), ex); }
		}
		public static void FN(this GsDataEntities context)
		{
			try
			{
				if (context != null)
				{ O<Log>(context.Log); }
				// The null test comes second so that SaveChanges is reached only with a context.
				if (context == null)
				{ return; }
				_ = context.SaveChanges();
			}
			catch (Exception ex)
			{ VL.O(KFX.O(169342), ex); }
		}

		public static ProjectInfo O(this GsDataEntities context,string name = "",int idProject = 1)
		{
			ProjectInfo pf = null;

			if (context == null)
			{ return null; }
		    
			try
			{
				// Loads from the store only when nothing is tracked yet; later calls work on the
				// tracked rows alone.
				if (context.ProjectInfo.Local.Count == 0)
				{ context.ProjectInfo.Load(); }

				// SingleOrDefault throws InvalidOperationException if two tracked rows share the
				// project id, and only ReflectionTypeLoadException is caught here.
				pf = context.ProjectInfo.Local.SingleOrDefault(X => X.IDProject == idProject);

				if (pf == null)
				{ 
					pf = new ProjectInfo()
					{IDProject = idProject,CreationDate = DateTime.Now,RefStd = 0,Module = 0};
					if(context != null)
					{
						context.ProjectInfo.Add(pf);
						NN(context);
					}
				}


				// The name is set only while the stored name equals the text returned by
				// KFX.O(169369); name must then be non-null.
				if (pf.Name == KFX.O(169369))
				{
					// E.g. a 60-character name is cut to 50 for Name, and Code takes the first 20
					// characters of that result.
					pf.Name = ((name.Length > 50) ? name.Substring(0,50) : name);
					pf.Code = ((pf.Name.Length > 20) ? pf.Name.Substring(0,20) : pf.Name);
					pf.CreationDate = new DateTime?(DateTime.Now);
					if(context != null) { NN(context); }
				}
				return pf;
			}
			catch (ReflectionTypeLoadException TE)
			{
				UFX.O(TE);
				return null;
			}
		}

		public static SoilParameter O(this GsDataEntities context,int idProject = 1)
		{ 
			try
			{
				if (context == null)
				{ return null; }

				if (context.SoilParameter.Local.Count == 0)
				{ context.SoilParameter.Load(); }

				SoilParameter soilParameter = context.SoilParameter.Local.SingleOrDefault(X => X.IDProject == idProject);
				if (soilParameter == null)
				{
					// A new soil record starts with layer model and calculation model 0 and all
					// three relative permittivities at 6.0.
					soilParameter = new SoilParameter()
					{IDProject = idProject,SoilModelLayer = 0,CalcModel = 0,epsre_hf = 6.0,epsr1_hf = 6.0,epsr2_hf = 6.0};
					context.SoilParameter.Add(soilParameter);
					NN(context);
				}
				return soilParameter;
			}
			catch (ReflectionTypeLoadException TE)
			{
				UFX.O(TE);
				return null;
			}
		}

		public static ProjectVariable iq(this GsDataEntities context,int idProject = 1)
		{
			try
			{
				if (context == null)
				{ return null; }

				if (context.ProjectVariable.Local.Count == 0)
				{ context.ProjectVariable.Load(); }

				ProjectVariable projectVariable = context.ProjectVariable.Local.SingleOrDefault(X => X.IDProject == idProject);
				if (projectVariable == null)
				{
					// A new record starts with the gap flag on, a 0.1 gap, uninsulated
					// connections, and all three display scales at 1.
					projectVariable = new ProjectVariable()
					{IDProject = idProject,od_GapFlag = true,od_Gap = 0.1,od_InsulatedConnection = false,SymbolScale = 1f,SphereScale = 1f,ArrowScale = 1f};
					context.ProjectVariable.Add(projectVariable);
					NN(context);
				}
				return projectVariable;
			}
			catch (ReflectionTypeLoadException TE)
			{
				UFX.O(TE);
				return null;
			}
		}

		public static RefSelection ir(this GsDataEntities context, int idProject = 1)
		{
			try
			{
				if (context == null)
				{ return null; }

				if (context.RefSelection.Local.Count == 0)
				{ context.RefSelection.Load(); }

				RefSelection refSelection = context.RefSelection.Local.SingleOrDefault(X => X.IDProject == idProject);
				if (refSelection == null)
				{
					// Only the project id is set; every other field keeps its default.
					refSelection = new RefSelection();
					refSelection.IDProject = idProject;
					context.RefSelection.Add(refSelection);
					NN(context);
				}
				return refSelection;
			}
			catch (ReflectionTypeLoadException TE)
			{
				UFX.O(TE);
				return null;
			}
		}

            public static LayerEx O(this CadLayers layer)
            {
                // The stored colour text is converted by ColorText.AN; the id and the Hidden,
                // Special and Background flags are copied after construction.
                return new LayerEx(layer.Name, layer.Visible, ColorText.AN(layer.Color), false, "", 1f)
                {
                    ID = layer.ID,
                    Hidden = layer.Hidden,
                    Special = layer.Special,
                    Background = layer.Background
                };
            }
            public static void JN(this GsDataEntities context,string name,string color,bool visible,bool save = true)
            {
            
				// context must not be null, because this lookup runs before the try; an unknown
				// name returns without any change.
				CadLayers layer = context.CadLayers.FirstOrDefault(X => X.Name == name);
                try
                {
                    if (layer == null)
                    {
                        return;
                        
                    }
                    layer.Color = color;
                    layer.Visible = visible;
                    // When save is false the change stays pending until a later SaveChanges; save
                    // failures are swallowed.
                    if (save)
                    {_ = context.SaveChanges();}
                }
                catch (Exception)
                {}
            }

			public static CadLayers O(this GsDataEntities context,string name,string color,bool visible,bool background,bool hidden = false,bool special = false,bool save = true,XGSLabGlobals.Enums.Level level = XGSLabGlobals.Enums.Level.Level)
			{
				if (context == null)
				{ return null; }

				if (string.IsNullOrEmpty(name))
				{ return null; }

				if (!context.CadLayers.Local.Any<CadLayers>())
				{ context.CadLayers.Load(); }

				// The name test is exact and case-sensitive on tracked rows; a name already
				// present returns null rather than the existing layer.
				if (context.CadLayers.Local.Any((X) => X.Name == name))
				{ return null; }

				try
				{
					CadLayers layer = new CadLayers()
					{
						IDProject = HFX.O,
						Name = name,
						Color = color,
						Visible = visible,
						Hidden = hidden,
						Special = special,
						Background = background
					};
					if (layer != null)
					{
						CadLayers added = context.CadLayers.Add(layer);
					}
					// Options rows are made only for plain layers with a non-zero level. This
					// first save runs even when save is false, so that layer.ID holds the key
					// assigned on save before the options row refers to it.
					if (!background && !hidden && !special && (int)level != 0)
					{ 
						context.SaveChanges();
						CadLayersOptions cadLayersOptions = new CadLayersOptions()
						{
							IDProject = layer.IDProject,
							IDLayer = layer.ID,
							FragmLev = (int)level
						};
						if (cadLayersOptions != null)
						{
							CadLayersOptions addedOptions = context.CadLayersOptions.Add(cadLayersOptions);
						}
					}
					if (save)
					{_ = context.SaveChanges();}

					return layer;
				}
				catch (Exception)
				{ return null; }
			}
			/// <summary>
			/// The layer of this name: an existing one takes the colour and visibility given (as JN
			/// updates them), a new one is added by O; the CAD manager's default and conductor layers
			/// (A/CadManager.SaveLoad) are kept this way.
			/// </summary>
			public static CadLayers AddOrUpdate(GsDataEntities context,string name,string color,bool visible,bool background,bool hidden = false,bool special = false,bool save = true,XGSLabGlobals.Enums.Level level = XGSLabGlobals.Enums.Level.Level)
			{
				if (context == null)
				{ return null; }
				if (!context.CadLayers.Local.Any<CadLayers>())
				{ context.CadLayers.Load(); }
				// Local also holds layers added but not yet saved, so a second call with the same
				// name before saving updates the pending row instead of adding another.
				CadLayers layer = context.CadLayers.Local.FirstOrDefault(X => X.Name == name);
				if (layer == null)
				{ return O(context, name, color, visible, background, hidden, special, save, level); }
				layer.Color = color;
				layer.Visible = visible;
				// Without save the new colour and visibility stay pending in the context.
				if (save)
				{ context.SaveChanges(); }
				return layer;
			}
		}
}
