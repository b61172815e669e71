/*
 * Imports an Autodesk drawing into the project as conductors, rods, background geometry and
 * solids, on a background worker, using the enabled ImportData rows as per-layer settings.
 * DoWork2_0 runs in passes. It recreates the import layers, converts the drawing to metres and
 * keeps only entities on configured layers. It then turns plain geometry into Xgl objects or
 * background entities and reads attributed block references into the records held in _bVi. Each
 * record is applied to the first conductor it matches, and remaining background blocks are
 * exploded before conductor relations are refreshed. AddToFragmentationList and AddToMovingList
 * decide whether existing layers survive, whether the saved project CAD file is re-added and which
 * layers are processed.
 */
using TalsaFen.ModelGl;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Translators;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using XglCadLibrary;
using XglCadLibrary.Entities;

namespace VeldaVik.Class
{
	public partial class CadImporterXgs : BckWorkerPr
	{
		/// <summary>
		/// Source drawing whose Entities, Layers and Blocks feed every pass; its entities get their
		/// colour, line type and weight methods set to byEntity before conversion.
		/// </summary>
		private ReadAutodesk _readAutodesk;

		/// <summary>
		/// Block attribute records gathered in the block-reference pass and consumed by the
		/// matching passes; recreated at the start of each run so earlier records are not
		/// reapplied.
		/// </summary>
		private BlockInfoLists _bVi;

		/// <summary>
		/// When true, existing layers are kept, the layer refresh is skipped, and blocks and
		/// entities from the saved project CAD file may be re-added.
		/// </summary>
		private bool _addToFragmentationList;

		/// <summary>
		/// When true, existing layers are kept and only background plain layers are processed in
		/// the first pass.
		/// </summary>
		private bool _AddToMovingList;

		/// <summary>
		/// Unit choices; the item whose Description equals _layerNameText gives the drawing's
		/// source unit.
		/// </summary>
		private UnitOptions _units = new UnitOptions();

		/// <summary>
		/// Compared with UnitOption.Description in IsSelectedUnit to choose the source unit for
		/// conversion.
		/// </summary>
		private string _layerNameText = string.Empty;

		/// <summary>
		/// Layer names still waiting for an imported object; a name is removed as soon as any
		/// object from that layer is added.
		/// </summary>
		private List<object> _lstSuccessNotRemoveLayer = new List<object>();

		public ReadAutodesk ReadAutodesk
		{
			get
			{
				return _readAutodesk;
			}
			set
			{
				_readAutodesk = value;
			}
		}

		public bool AddToFragmentationList
		{
			get
			{
				return _addToFragmentationList;
			}
			set
			{
				_addToFragmentationList = value;
			}
		}

		public bool AddToMovingList
		{
			get
			{
				return _AddToMovingList;
			}
			set
			{
				_AddToMovingList = value;
			}
		}

		public string LayerNameText
		{
			get
			{
				return _layerNameText;
			}
			set
			{
				_layerNameText = value;
			}
		}

		/// <summary>
		/// Leaves the drawing null, so ReadAutodesk must be set before the worker runs because
		/// DoWork2_0 reads its entities and layers.
		/// </summary>
		public CadImporterXgs(Program Pr)
			: base(Pr)
		{
		}

		public CadImporterXgs(Program Pr, ReadAutodesk Rd, bool bFlt, bool bMov, string NameLayer)
			: base(Pr)
		{
			_readAutodesk = Rd;
			_addToFragmentationList = bFlt;
			_AddToMovingList = bMov;
			_layerNameText = NameLayer;
		}

		/// <summary>
		/// Marks the worker as running and performs the whole import on the worker thread;
		/// cancellation is checked between passes inside DoWork2_0.
		/// </summary>
		protected override void OnDoWork(object sender, DoWorkEventArgs e)
		{
			base.Status = BckgroundWrkStatus.Running;
			DoWork2_0(e);
		}

		/// <summary>
		/// Any exception ends the import with a warning message, keeping whatever was added so far;
		/// finally restores the context and fragmentation settings on every exit path, including
		/// cancel and early return.
		/// </summary>
		private void DoWork2_0(DoWorkEventArgs e)
		{
			try
			{
				ImportData importData = null;
				// Reports 0 of 1 so the progress display starts empty before the real totals are
				// known.
				UpdateProgress(1, 0, "");
				_lstSuccessNotRemoveLayer.Clear();
				_bVi = new BlockInfoLists();
				Pr.CadManager.DeleteAllMarkers(Pr);
				// Only a fresh import, with neither flag set, clears the existing layers.
				if (!_addToFragmentationList)
				{
					if (!_AddToMovingList)
					{
						Pr.CadManager.RemoveAllLayers(true);
					}
				}
				// Loading fills ImportData.Local, which every later filter and prompt reads.
				Pr.Project.ctx.ImportData.Load();
				string question = Pr.DesignLbl.Lbl(StringTable.Get(300115));
				// Asks once per configured layer; a true answer for any layer aborts before any
				// layer or object is created.
				foreach (string layerName in Pr.Project.ctx.ImportData.Local.Select(o => o.Layer))
				{
					string message = StringTable.Get(300138) + layerName + StringTable.Get(3360) + question;
					if (UserPrompt.Ask(layerName, message, false))
					{
						return;
					}
				}
				// Layers must exist before objects are assigned to them below.
				CreateImportLayers();
				// Enabled rows are ordered by IdCondLib. Rows with an empty RodBlockName are plain
				// layers, and rows with a block name that are not background are rod layers. A row
				// with a block name that is also background is in neither list, so its entities
				// are dropped by the join.
				List<ImportData> enabledList = Pr.Project.ctx.ImportData.Local.Where(o => o.Enabled).OrderBy(o => o.IdCondLib).ToList();
				List<ImportData> plainLayers = enabledList.Where(o => o.RodBlockName == "").ToList();
				List<ImportData> rodLayers = enabledList.Where(o => o.RodBlockName != "" && !o.Background).ToList();
				List<CadLayers> cadLayers = Pr.Project.ctx.CadLayers.Local.ToList();
				// First throws when no unit description equals _layerNameText; the catch turns
				// that into a warning and nothing is imported.
				linearUnitsType sourceUnits = _units.Items.Where(IsSelectedUnit).First().Units;
				// byEntity makes each entity use its own colour, line type and weight rather than
				// its layer's.
				foreach (Entity entity in _readAutodesk.Entities)
				{
					entity.ColorMethod = colorMethodType.byEntity;
					entity.LineTypeMethod = colorMethodType.byEntity;
					entity.LineWeightMethod = colorMethodType.byEntity;
				}
				List<Entity> converted = CadUtils.ConvertUnits(_readAutodesk.Entities.ToList(), sourceUnits, linearUnitsType.Meters, null);
				IEnumerable<string> importLayers = plainLayers.Concat(rodLayers).Select(o => o.Layer).Distinct();
				// The join keeps an entity once per matching name, so Distinct on importLayers
				// prevents duplicates when a layer appears in several rows.
				List<Entity> entities = converted.Join(importLayers, n => n.LayerName, l => l, (n, l) => n).ToList();
				entities = PrepareEntities(entities);
				Pr.CadManager.DeleteAllMarkers(Pr);
				Pr.CadManager.SetCurrentLayerSet(CadLayerSet.Default);
				// In moving mode only background plain layers are tracked; otherwise every enabled
				// plain and rod layer is.
				if (_AddToMovingList)
				{
					_lstSuccessNotRemoveLayer.AddRange(plainLayers.Where(o => o.Enabled && o.Background).Select(o => o.Layer).Distinct());
				}
				else
				{
					_lstSuccessNotRemoveLayer.AddRange(plainLayers.Concat(rodLayers).Where(o => o.Enabled).Select(o => o.Layer).Distinct());
				}
				List<Block> projectBlocks = new List<Block>();
				List<Entity> projectEntities = new List<Entity>();
				// The project file is reloaded only in fragmentation mode, when there is something
				// to import, some enabled row is background and the file exists; its importable
				// blocks and entities are re-added after the solids.
				if (_addToFragmentationList && entities.Any() && enabledList.Any(o => o.Background) && File.Exists(Pr.Project.CadFileName))
				{
					new ExtFileSerializer();
					ModelDesign design = new ModelDesign(true, true, null);
					design.OpenFile(Pr.Project.CadFileName, null, null);
					projectBlocks = design.Blocks.Where(IsImportableBlock).ToList();
					projectEntities = design.Entities.ToList();
				}
				// toAdd holds the objects from one entity and is cleared each time, while
				// background and solids accumulate and are added in one call each after the loop.
				List<Entity> toAdd = new List<Entity>();
				List<Entity> background = new List<Entity>();
				List<Entity> solids = new List<Entity>();
				int done = 0;
				int total = entities.Count;
				// Change detection and validation are off so each added object does not trigger a
				// scan of the whole context.
				Pr.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
				Pr.Project.ctx.Configuration.ValidateOnSaveEnabled = false;
				Pr.Properties.Gui.Fragmentation.UseGlobalSet = false;
				// Iterates a copy because converted entities are removed from entities inside the
				// loop.
				foreach (Entity entity in entities.ToList())
				{
					if (base.BckWorker.CancellationPending)
					{
						e.Cancel = true;
						return;
					}
					done++;
					// Reports every tenth entity and the last; for example, a total of 25 reports
					// at 10, 20 and 25.
					if (done % 10 == 0 || done == total)
					{
						UpdateProgress(total, done, "");
					}
					// SingleOrDefault throws when two enabled plain rows share a layer name, which
					// ends the import in the catch. Entities on rod layers find no row and are
					// skipped here.
					importData = plainLayers.SingleOrDefault(o => o.Layer == entity.LayerName);
					if (importData == null || !importData.Enabled)
					{
						continue;
					}
					// Moving mode processes only background layers; block references are always
					// left for the later passes.
					if ((!importData.Background && _AddToMovingList) || entity is BlockReference)
					{
						continue;
					}
					Pr.CadManager.CreateImportLayer(importData, null, false);
					// Applies the row's vertical offset before length tests and conversion.
					TranslateZ(entity, importData.Deltaz);
					Line line = entity as Line;
					Curve curve = entity as Curve;
					CompositeCurve compositeCurve = entity as CompositeCurve;
					LinearPath linearPath = entity as LinearPath;
					Arc arc = entity as Arc;
					Circle circle = entity as Circle;
					// The first matching branch wins. An entity that fails its size test and
					// matches no later branch produces nothing and stays in entities.
					if (line != null && line.Length() >= importData.MinLength)
					{
						if (importData.Background)
						{
							background.Add(line);
						}
						else
						{
							toAdd.Add(new XglLine(line, 1.0, 0));
						}
					}
					else if (curve != null && curve.Length() >= importData.MinLength)
					{
						// The curve becomes a linear path, and the path length is rechecked
						// because it can differ from the curve length.
						LinearPath path = CadUtils.ToLinearPath(curve);
						if (CadUtils.PathLength(path) >= importData.MinLength)
						{
							if (importData.Background)
							{
								background.Add(path);
							}
							else
							{
								toAdd.Add(new XglLinearPath(path, 1.0, 0));
							}
						}
					}
					else if (compositeCurve != null && compositeCurve.Length() >= importData.MinLength)
					{
						// Each part is handled on its own: lines need Length at least MinLength,
						// arcs need Radius at least twice MinLength, and other part types are
						// dropped. For example, MinLength 0.5 keeps arcs of radius 1.0 or more.
						foreach (Entity part in compositeCurve.CurveList.Cast<Entity>())
						{
							Line partLine = part as Line;
							if (partLine != null && partLine.Length() >= importData.MinLength)
							{
								// Parts take the composite's layer so they land on the import
								// layer.
								partLine.LayerName = compositeCurve.LayerName;
								if (importData.Background)
								{
									background.Add(partLine);
								}
								else
								{
									toAdd.Add(new XglLine(partLine, 1.0, 0));
								}
							}
							else
							{
								Arc partArc = part as Arc;
								if (partArc != null && partArc.Radius >= 2.0 * importData.MinLength)
								{
									partArc.LayerName = compositeCurve.LayerName;
									if (importData.Background)
									{
										background.Add(partArc);
									}
									else
									{
										toAdd.Add(new XglArc(partArc, 1.0, 0));
									}
								}
							}
						}
					}
					else if (linearPath != null && CadUtils.PathLength(linearPath) >= importData.MinLength)
					{
						if (importData.Background)
						{
							background.Add(linearPath);
						}
						else
						{
							toAdd.Add(new XglLinearPath(linearPath, 1.0, 0));
						}
					}
					else if (arc != null && arc.Radius >= importData.MinLength)
					{
						if (importData.Background)
						{
							background.Add(arc);
						}
						else
						{
							toAdd.Add(new XglArc(arc, 1.0, 0));
						}
					}
					else if (circle != null && circle.Radius >= importData.MinLength)
					{
						if (importData.Background)
						{
							background.Add(circle);
						}
						else
						{
							toAdd.Add(new XglCircle(circle, 1.0, 0));
						}
					}
					else if (entity is Brep || entity is Mesh || entity is Quad || entity is Surface || entity is Region)
					{
						solids.Add(entity);
					}
					// Only entities that produced Xgl objects are removed from entities and mark
					// their layer as filled. Background and solid entities stay in the list, but
					// later passes look only at block references.
					if (toAdd.Any())
					{
						// Objects from source rows link back to their ImportData row through
						// EntityData.
						if (importData.IsSource)
						{
							toAdd.ForEach(x => x.EntityData = importData);
						}
						toAdd.ForEach(AddEntity);
						entities.Remove(entity);
						toAdd.Clear();
						if (_lstSuccessNotRemoveLayer.Contains(entity.LayerName))
						{
							_lstSuccessNotRemoveLayer.Remove(entity.LayerName);
						}
					}
				}
				// The counter restarts for the block-reference pass, with the remaining entity
				// count as its total.
				done = 0;
				total = entities.Count;
				UpdateProgress(total, done, "");
				if (!_addToFragmentationList)
				{
					Pr.CadManager.RefreshLayers();
				}
				// Any layer that received background entities counts as filled.
				if (background.Any())
				{
					foreach (string layerName in background.Select(x => x.LayerName).ToList().Distinct())
					{
						if (_lstSuccessNotRemoveLayer.Contains(layerName))
						{
							_lstSuccessNotRemoveLayer.Remove(layerName);
						}
					}
					Pr.CadManager.AddEntities(background);
				}
				Pr.CadManager.AddEntities(solids);
				// Re-adds the saved file's block contents and non-reference entities; both lists
				// are empty when the file was not loaded.
				if (_addToFragmentationList)
				{
					projectBlocks.ForEach(AddBlock);
					List<Entity> projectPlainEntities = projectEntities.Where(x => !(x is BlockReference)).ToList();
					Pr.CadManager.AddEntities(projectPlainEntities);
				}
				List<BlockReference> blockReferences = entities.Where(x => x is BlockReference).Cast<BlockReference>().ToList();
				foreach (BlockReference blockReference in blockReferences)
				{
					if (base.BckWorker.CancellationPending)
					{
						e.Cancel = true;
						return;
					}
					done++;
					if (done % 10 == 0 || done == total)
					{
						UpdateProgress(total, done, "");
					}
					// Attributed references on plain layers carry data records. References without
					// attributes are rod markers, matched by both layer and block name.
					if (blockReference.Attributes.Any())
					{
						importData = plainLayers.SingleOrDefault(o => o.Layer == blockReference.LayerName);
						if (importData != null && importData.Enabled && !importData.Background)
						{
							TranslateZ(blockReference, importData.Deltaz);
							// ZESTARTREAL anywhere marks a source block; otherwise the first
							// attribute key picks the record type. A first key matching none is
							// not recorded, yet the reference is still removed.
							if (blockReference.Attributes.Any(x => x.Key == "ZESTARTREAL"))
							{
								_bVi.BlockVI.Add(ReadSource(blockReference));
							}
							else
							{
								string firstKey = blockReference.Attributes.First().Key;
								if (firstKey == "SEG")
								{
									_bVi.BlockZl.Add(ReadZl(blockReference));
								}
								else if (firstKey == StringTable.Get(316949))
								{
									_bVi.BlockZt.Add(ReadZt(blockReference));
								}
								else if (firstKey == "ZEAMPSMAX")
								{
									_bVi.Block_a.Add(ReadA(blockReference));
								}
								else if (firstKey == StringTable.Get(316973))
								{
									_bVi.BlockRef.Add(ReadRef(blockReference));
								}
								else if (firstKey == StringTable.Get(316990))
								{
									_bVi.BlockJ.Add(ReadJ(blockReference));
								}
								else if (firstKey == StringTable.Get(317003))
								{
									_bVi.BlockEmf.Add(ReadEmf(blockReference));
								}
							}
							// Removal keeps the reference out of the final explode pass.
							entities.Remove(blockReference);
						}
					}
					else
					{
						importData = rodLayers.SingleOrDefault(o => o.Layer == blockReference.LayerName && o.RodBlockName == blockReference.BlockName);
						if (importData != null && importData.Enabled && !importData.Background)
						{
							TranslateZ(blockReference, importData.Deltaz);
							Pr.CadManager.CreateImportLayer(importData, null, false);
							// The rod runs from the insertion point straight down by RodL. For
							// example, insertion Z 0 with RodL 3 gives a line ending at Z -3.
							Point3D insertionPoint = blockReference.InsertionPoint;
							Point3D point3D = new Point3D(insertionPoint.X, insertionPoint.Y, insertionPoint.Z);
							point3D.Z = point3D.Z - importData.RodL;
							Line rodLine = new Line(insertionPoint, point3D);
							rodLine.LayerName = blockReference.LayerName;
							Pr.CadManager.AddObject(new XglRod(rodLine, 1.0, 0), false, false);
							entities.Remove(blockReference);
							if (_lstSuccessNotRemoveLayer.Contains(blockReference.LayerName))
							{
								_lstSuccessNotRemoveLayer.Remove(blockReference.LayerName);
							}
						}
					}
				}
				UpdateProgress(total, done, "");
				((IGridViewOwner)this).UpdateGridView();
				Pr.Project.ctx.Conductors.Load();
				// Snapshot of the context's conductors used by all the matching passes below.
				List<Conductors> condList = Pr.Project.ctx.Conductors.Local.ToList();
				if (base.BckWorker.CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				// Each record is applied to the first conductor in condList that MatchesConductor
				// accepts, given that conductor's layer row or null. bFoundRelation and break
				// allow one conductor per record, though one conductor can receive several
				// records.
				foreach (ABlockInfo blockA in _bVi.Block_a)
				{
					foreach (Conductors conductor in condList)
					{
						CadLayers cadLayer = cadLayers.SingleOrDefault(o => o.ID == conductor.IDLayer);
						if (MatchesConductor(blockA, conductor, cadLayer) && !blockA.bFoundRelation)
						{
							conductor.ly_a = blockA.A;
							((IGridViewOwner)this).UpdateGridView();
							// The new ly_a is pushed to the CAD model right away through
							// MoveConductorsAs for that single conductor ID.
							Pr.CadManager.MoveConductorsAs(new List<int> { conductor.ID }, true, false, false);
							blockA.bFoundRelation = true;
							break;
						}
					}
				}
				if (base.BckWorker.CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				// A conductor already marked as a source when another source record matches it is
				// listed by idx, and the later record's values replace the earlier ones.
				List<int> duplicateSources = new List<int>();
				foreach (SourceBlockInfo source in _bVi.BlockVI)
				{
					foreach (Conductors conductor in condList)
					{
						CadLayers cadLayer = cadLayers.SingleOrDefault(o => o.ID == conductor.IDLayer);
						if (MatchesConductor(source, conductor, cadLayer) && !source.bFoundRelation)
						{
							if (conductor.source_type)
							{
								duplicateSources.Add(conductor.idx);
							}
							conductor.source_type = true;
							conductor.el_V_Re_source = source.V.Real;
							conductor.el_V_Im_source = source.V.Imaginary;
							conductor.el_I_Re_source = source.I.Real;
							conductor.el_I_Im_source = source.I.Imaginary;
							conductor.el_J_Re_source = source.J.Real;
							conductor.el_J_Im_source = source.J.Imaginary;
							source.bFoundRelation = true;
							break;
						}
					}
				}
				if (duplicateSources.Any())
				{
					string format = Pr.DesignLbl.Lbl("Impossible to determine the direction of sensors. Add a fictitious circuit to the project that contains the missing source conductors: {0}.");
					// The warning lists distinct idx values in order; for example, 7, 3, 7 becomes
					// "3, 7".
					string ids = duplicateSources.Distinct().OrderBy(x => x).ToStringCommaSeparated(", ");
					string vTmp = string.Format(format, ids);
					Messages.Add(new MyMessage(vTmp, MyMessageType.Warning));
				}
				if (base.BckWorker.CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				SymbolType symbolType = SymbolType.Reference;
				foreach (RefBlockInfo reference in _bVi.BlockRef)
				{
					foreach (Conductors conductor in condList)
					{
						CadLayers cadLayer = cadLayers.SingleOrDefault(o => o.ID == conductor.IDLayer);
						if (MatchesConductor(reference, conductor, cadLayer) && !reference.bFoundRelation)
						{
							// The Read methods only produce Start or End, so the last branch
							// mirrors Start.
							if (reference.Ends == "Start")
							{
								conductor.el_refStart = true;
							}
							else if (reference.Ends == "End")
							{
								conductor.el_refEnd = true;
							}
							else
							{
								conductor.el_refStart = true;
							}
							Line symbolLine;
							// Placement follows the conductor's el_refStart flag, which an earlier
							// record may already have set, rather than this record's Ends. false
							// selects the start segment and true the end segment, as in the passes
							// below.
							if (conductor.el_refStart)
							{
								symbolLine = CadUtils.ConductorEndSegment(conductor, false);
							}
							else
							{
								symbolLine = CadUtils.ConductorEndSegment(conductor, true);
							}
							AddSymbol(symbolType, symbolLine, conductor);
							reference.bFoundRelation = true;
							break;
						}
					}
				}
				if (base.BckWorker.CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				// The J, Emf, Zl and Zt passes share one pattern: Ends picks which pair of real
				// and imaginary fields is written and which end segment carries the symbol.
				symbolType = SymbolType.CurrentDensity;
				foreach (JBlockInfo current in _bVi.BlockJ)
				{
					foreach (Conductors conductor in condList)
					{
						CadLayers cadLayer = cadLayers.SingleOrDefault(o => o.ID == conductor.IDLayer);
						if (MatchesConductor(current, conductor, cadLayer) && !current.bFoundRelation)
						{
							Line symbolLine;
							if (current.Ends == "Start")
							{
								conductor.el_Jes_Re = current.J.Real;
								conductor.el_Jes_Im = current.J.Imaginary;
								symbolLine = CadUtils.ConductorEndSegment(conductor, false);
							}
							else if (current.Ends == "End")
							{
								conductor.el_Jee_Re = current.J.Real;
								conductor.el_Jee_Im = current.J.Imaginary;
								symbolLine = CadUtils.ConductorEndSegment(conductor, true);
							}
							else
							{
								conductor.el_Jes_Re = current.J.Real;
								conductor.el_Jes_Im = current.J.Imaginary;
								symbolLine = CadUtils.ConductorEndSegment(conductor, false);
							}
							AddSymbol(symbolType, symbolLine, conductor);
							current.bFoundRelation = true;
							break;
						}
					}
				}
				if (base.BckWorker.CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				symbolType = SymbolType.Emf;
				foreach (EmfBlockInfo inFo in _bVi.BlockEmf)
				{
					foreach (Conductors conductor in condList)
					{
						CadLayers cadLayer = cadLayers.SingleOrDefault(o => o.ID == conductor.IDLayer);
						if (MatchesConductor(inFo, conductor, cadLayer) && !inFo.bFoundRelation)
						{
							Line symbolLine;
							if (inFo.Ends == "Start")
							{
								conductor.el_Ees_Re = inFo.Emf.Real;
								conductor.el_Ees_Im = inFo.Emf.Imaginary;
								symbolLine = CadUtils.ConductorEndSegment(conductor, false);
							}
							else if (inFo.Ends == "End")
							{
								conductor.el_Eee_Re = inFo.Emf.Real;
								conductor.el_Eee_Im = inFo.Emf.Imaginary;
								symbolLine = CadUtils.ConductorEndSegment(conductor, true);
							}
							else
							{
								conductor.el_Ees_Re = inFo.Emf.Real;
								conductor.el_Ees_Im = inFo.Emf.Imaginary;
								symbolLine = CadUtils.ConductorEndSegment(conductor, false);
							}
							inFo.bFoundRelation = true;
							AddSymbol(symbolType, symbolLine, conductor);
							break;
						}
					}
				}
				if (base.BckWorker.CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				symbolType = SymbolType.LongitudinalImpedance;
				foreach (ZlBlockInfo impedance in _bVi.BlockZl)
				{
					foreach (Conductors conductor in condList)
					{
						CadLayers cadLayer = cadLayers.SingleOrDefault(o => o.ID == conductor.IDLayer);
						if (MatchesConductor(impedance, conductor, cadLayer) && !impedance.bFoundRelation)
						{
							Line symbolLine;
							if (impedance.Ends == "Start")
							{
								conductor.el_Zes_Re = impedance.Zl.Real;
								conductor.el_Zes_Im = impedance.Zl.Imaginary;
								symbolLine = CadUtils.ConductorEndSegment(conductor, false);
							}
							else if (impedance.Ends == "End")
							{
								conductor.el_Zee_Re = impedance.Zl.Real;
								conductor.el_Zee_Im = impedance.Zl.Imaginary;
								symbolLine = CadUtils.ConductorEndSegment(conductor, true);
							}
							else
							{
								conductor.el_Zes_Re = impedance.Zl.Real;
								conductor.el_Zes_Im = impedance.Zl.Imaginary;
								symbolLine = CadUtils.ConductorEndSegment(conductor, false);
							}
							impedance.bFoundRelation = true;
							AddSymbol(symbolType, symbolLine, conductor);
							break;
						}
					}
				}
				symbolType = SymbolType.TransversalImpedance;
				foreach (ZtBlockInfo zsInFO_ in _bVi.BlockZt)
				{
					foreach (Conductors conductor in condList)
					{
						CadLayers cadLayer = cadLayers.SingleOrDefault(o => o.ID == conductor.IDLayer);
						if (MatchesConductor(zsInFO_, conductor, cadLayer) && !zsInFO_.bFoundRelation)
						{
							Line symbolLine;
							if (zsInFO_.Ends == "Start")
							{
								conductor.el_Zets_Re = zsInFO_.Zt.Real;
								conductor.el_Zets_Im = zsInFO_.Zt.Imaginary;
								symbolLine = CadUtils.ConductorEndSegment(conductor, false);
							}
							else if (zsInFO_.Ends == "End")
							{
								conductor.el_Zete_Re = zsInFO_.Zt.Real;
								conductor.el_Zete_Im = zsInFO_.Zt.Imaginary;
								symbolLine = CadUtils.ConductorEndSegment(conductor, true);
							}
							else
							{
								conductor.el_Zets_Re = zsInFO_.Zt.Real;
								conductor.el_Zets_Im = zsInFO_.Zt.Imaginary;
								symbolLine = CadUtils.ConductorEndSegment(conductor, false);
							}
							zsInFO_.bFoundRelation = true;
							AddSymbol(symbolType, symbolLine, conductor);
							break;
						}
					}
				}
				((IGridViewOwner)this).UpdateGridView();
				done = 0;
				total = entities.Count;
				UpdateProgress(total, done, "");
				// The final pass sees only references that were not removed, and explodes those on
				// enabled background plain layers into plain entities on the insert's layer.
				List<BlockReference> backgroundBlocks = entities.Where(x => x is BlockReference).Cast<BlockReference>().ToList();
				foreach (BlockReference insert in backgroundBlocks)
				{
					done++;
					if (done % 10 == 0 || done == total)
					{
						UpdateProgress(total, done, "");
					}
					importData = plainLayers.SingleOrDefault(o => o.Layer == insert.LayerName);
					if (importData != null && importData.Enabled && importData.Background)
					{
						List<Entity> exploded = CadUtils.ExplodeBlock(insert, _readAutodesk.Blocks);
						exploded.ForEach(x =>
						{
							x.LayerName = insert.LayerName;
							x.ColorMethod = colorMethodType.byEntity;
						});
						// Hatches from exploded blocks are discarded; everything else is added.
						foreach (Entity item in exploded.ToList())
						{
							if (item is Hatch)
							{
								exploded.Remove(item);
							}
						}
						Pr.CadManager.AddEntities(exploded);
					}
				}
				((IGridViewOwner)this).UpdateGridView();
				// A false result adds a warning quoting the first CAD status message.
				if (!Pr.CadManager.ShowOutputByBendon(_readAutodesk))
				{
					Messages.Add(new MyMessage("Object Properties Output" + Environment.NewLine + Pr.CadManager.StatusMessages[0], "Warning"));
				}
				Pr.CadManager.ResetDBreference();
				Pr.CadManager.UpdatePending();
				// Relations are rebuilt only when some conductor has an IDMain above zero.
				if (Pr.Project.ctx.Conductors.Any(o => o.IDMain > 0))
				{
					ConductorRelations.Update(Pr, null);
					bool relationsChanged;
					Pr.CadManager.RefreshConductorRelations(true, out relationsChanged);
				}
				ProjectVariable projectVariable = XglProject.GetProjectVariable(Pr);
				// Conductors shorter than the project's od_Gap are the ones passed for unit-type
				// update.
				List<int> shortConductors = Pr.Project.ctx.Conductors.Where(o => o.ly_L < projectVariable.od_Gap).Select(o => o.ID).ToList();
				if (!Pr.CadManager.UpdateConductorsUnitType(shortConductors, true, false, true))
				{
					Pr.CadManager.StatusMessages.ToStringCommaSeparated("");
				}
				((IGridViewOwner)this).UpdateGridView();
			}
			catch (Exception ex)
			{
				Messages.Add(new MyMessage(ex.Message, "Warning"));
			}
			finally
			{
				Pr.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
				Pr.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
				Pr.Properties.Gui.Fragmentation.UseGlobalSet = true;
			}
		}

		/// <summary>
		/// Creates a CAD layer for each drawing layer that has an enabled row, using the first row
		/// by IdCondLib, the drawing colour, the row's background flag and its fragmentation level.
		/// The level is also written to the GUI settings when the new layer has a positive ID.
		/// Errors add a LayerError message and the import continues.
		/// </summary>
		private void CreateImportLayers()
		{
			try
			{
				IEnumerable<ImportData> source = Pr.Project.ctx.ImportData.Local.Where(o => o.Enabled);
				List<ImportData> list = source.OrderBy(o => o.IdCondLib).ToList();
				foreach (Layer item in _readAutodesk.Layers.ToList())
				{
					ImportData importData = list.FirstOrDefault(o => o.Layer == item.Name);
					if (importData == null)
					{
						continue;
					}
					CadLayersHelper.Create(Pr.Project.ctx, item.Name, ColorHelper.ToHtml(item.Color), true, importData.Background, false, false, true, importData.FragmLevelEnum);
					// -1 when the layer is not found in Local, so no level is set.
					int layerId = Pr.Project.ctx.CadLayers.Local.FirstOrDefault(o => o.Name == item.Name)?.ID ?? (-1);
					if (layerId > 0)
					{
						FragmentationLevelsHelper.SetLevel(Pr.Properties.Gui.Fragmentation.Levels, layerId, importData.FragmLevelEnum);
					}
				}
				// Reloads layers and their options so Local reflects the created rows.
				Pr.Project.ctx.CadLayers.Load();
				Pr.Project.ctx.CadLayersOptions.Load();
			}
			catch (Exception ex)
			{
				Messages.Add(new MyMessage(ex.Message, "LayerError"));
			}
		}

		/// <summary>
		/// Moves an entity by deltaz along the direction, or along Z by default; zero offset or a
		/// null entity does nothing. For example, deltaz -2 moves it 2 down. Normalize changes the
		/// passed vector itself.
		/// </summary>
		private void TranslateZ(Entity entity, double deltaz, Vector3D direction = null)
		{
			if (deltaz == 0.0 || entity == null)
			{
				return;
			}
			if (direction == null)
			{
				direction = Vector3D.AxisZ;
			}
			direction.Normalize();
			entity.Translate(direction * deltaz);
		}

		/// <summary>
		/// Adds a symbol of the given type on the line, scaled by the project's SymbolScale and
		/// linked to the conductor's IdCad and ID. A null line adds nothing; IdCad.Value throws
		/// when IdCad is null.
		/// </summary>
		private void AddSymbol(SymbolType symbolType, Line line, Conductors conductor)
		{
			if (line == null)
			{
				return;
			}
			int idCad = conductor.IdCad.Value;
			int iD = conductor.ID;
			double symbolScale = XglProject.GetProjectVariable(Pr).SymbolScale;
			// Uses the conductor's layer name, falling back to the Conductors layer when the layer
			// row is missing.
			string text = Pr.Project.ctx.CadLayers.Local.SingleOrDefault(o => o.ID == conductor.IDLayer)?.Name;
			if (text == null)
			{
				text = XglCadLayers.Conductors.ToString();
			}
			string layerName = text;
			XglSymbol widtsCond = new XglSymbol(symbolType, line, symbolScale, 0)
			{
				LinkedIdCad = idCad,
				LinkedIdCond = iD
			};
			widtsCond.LayerName = layerName;
			Pr.CadManager.AddObject(widtsCond, addToFragMovList: false, bskiPThisMsgPortionAfterOne: false);
		}

		private SourceBlockInfo ReadSource(BlockReference blockReference)
		{
			SourceBlockInfo vin = new SourceBlockInfo
			{
				Layer = blockReference.LayerName,
				InsertionPt = blockReference.InsertionPoint
			};
			// DoWork2_0 calls this only for attributed references, so this branch is not reached
			// from there.
			if (!blockReference.Attributes.Any())
			{
				Messages.Add(new MyMessage("Loop at 2 points is not TalsaFen, which is missing.", "Loop Not Defined"));
				return vin;
			}
			Dictionary<string, double> dictionary = new Dictionary<string, double>
			{
				{ "ZENAMPS", 0.0 },
				{ "ZEANGLE", 0.0 },
				{ "ZESTARTREAL", 0.0 },
				{ "ZESTARTIMAG", 0.0 },
				{ "TQWIDTH", 0.0 },
				{ "TQROTATE", 0.0 }
			};
			foreach (KeyValuePair<string, AttributeReference> current in blockReference.Attributes)
			{
				if (dictionary.ContainsKey(current.Key))
				{
					dictionary[current.Key] = double.Parse(current.Value.ToString());
				}
			}
			vin.V = new Complex(dictionary["ZESTARTREAL"], dictionary["ZESTARTIMAG"]);
			vin.J = new Complex(dictionary["TQWIDTH"], dictionary["TQROTATE"]);
			vin.I = new Complex(dictionary["ZENAMPS"], dictionary["ZEANGLE"]);
			// When both V and J are nonzero, J is cleared. For example, V (230, 0) with J (5, 0)
			// leaves J at (0, 0); a purely imaginary V also counts as nonzero.
			if (vin.V != 0.0 && vin.J != 0.0)
			{
				vin.J = new Complex(0.0, 0.0);
			}
			vin.bFoundRelation = false;
			return vin;
		}

		/// <summary>
		/// Reads by position: the first two attribute values are the real and imaginary parts, and
		/// the last value gives the end, with anything but End meaning Start. Fewer than two
		/// attributes makes the indexing throw.
		/// </summary>
		private ZlBlockInfo ReadZl(BlockReference blockReference)
		{
			ZlBlockInfo info = new ZlBlockInfo
			{
				Layer = blockReference.LayerName,
				InsertionPt = blockReference.InsertionPoint
			};
			List<KeyValuePair<string, AttributeReference>> list = blockReference.Attributes.ToList();
			double real = double.Parse(list[0].Value.ToString());
			double imaginary = double.Parse(list[1].Value.ToString());
			info.Zl = new Complex(real, imaginary);
			string text = list.Last().Value.ToString();
			if (text == "Start")
			{
				info.Ends = "Start";
			}
			else if (text == "End")
			{
				info.Ends = "End";
			}
			else
			{
				info.Ends = "Start";
			}
			info.bFoundRelation = false;
			return info;
		}

		/// <summary>
		/// Same positional layout as ReadZl, stored as Zt.
		/// </summary>
		private ZtBlockInfo ReadZt(BlockReference blockReference)
		{
			ZtBlockInfo zsInFO_ = new ZtBlockInfo
			{
				Layer = blockReference.LayerName,
				InsertionPt = blockReference.InsertionPoint
			};
			List<KeyValuePair<string, AttributeReference>> list = blockReference.Attributes.ToList();
			double real = double.Parse(list[0].Value.ToString());
			double imaginary = double.Parse(list[1].Value.ToString());
			zsInFO_.Zt = new Complex(real, imaginary);
			string text = list.Last().Value.ToString();
			if (text == "Start")
			{
				zsInFO_.Ends = "Start";
			}
			else if (text == "End")
			{
				zsInFO_.Ends = "End";
			}
			else
			{
				zsInFO_.Ends = "Start";
			}
			zsInFO_.bFoundRelation = false;
			return zsInFO_;
		}

		/// <summary>
		/// Parses the first attribute, the one whose key selected this record type.
		/// </summary>
		private ABlockInfo ReadA(BlockReference blockReference)
		{
			ABlockInfo info = new ABlockInfo
			{
				Layer = blockReference.LayerName,
				InsertionPt = blockReference.InsertionPoint
			};
			info.A = double.Parse(blockReference.Attributes.First().Value.ToString());
			info.bFoundRelation = false;
			return info;
		}

		/// <summary>
		/// The first attribute value gives the end, with anything but End meaning Start.
		/// </summary>
		private RefBlockInfo ReadRef(BlockReference blockReference)
		{
			RefBlockInfo info = new RefBlockInfo
			{
				Layer = blockReference.LayerName,
				InsertionPt = blockReference.InsertionPoint
			};
			string text = blockReference.Attributes.First().Value.ToString();
			if (text == "Start")
			{
				info.Ends = "Start";
			}
			else if (text == "End")
			{
				info.Ends = "End";
			}
			else
			{
				info.Ends = "Start";
			}
			info.bFoundRelation = false;
			return info;
		}

		/// <summary>
		/// Same positional layout as ReadZl, stored as J.
		/// </summary>
		private JBlockInfo ReadJ(BlockReference blockReference)
		{
			JBlockInfo info = new JBlockInfo
			{
				Layer = blockReference.LayerName,
				InsertionPt = blockReference.InsertionPoint
			};
			List<KeyValuePair<string, AttributeReference>> list = blockReference.Attributes.ToList();
			double real = double.Parse(list[0].Value.ToString());
			double imaginary = double.Parse(list[1].Value.ToString());
			info.J = new Complex(real, imaginary);
			string text = list.Last().Value.ToString();
			if (text == "Start")
			{
				info.Ends = "Start";
			}
			else if (text == "End")
			{
				info.Ends = "End";
			}
			else
			{
				info.Ends = "Start";
			}
			info.bFoundRelation = false;
			return info;
		}

		/// <summary>
		/// Same positional layout as ReadZl, stored as Emf.
		/// </summary>
		private EmfBlockInfo ReadEmf(BlockReference blockReference)
		{
			EmfBlockInfo info = new EmfBlockInfo
			{
				Layer = blockReference.LayerName,
				InsertionPt = blockReference.InsertionPoint
			};
			List<KeyValuePair<string, AttributeReference>> list = blockReference.Attributes.ToList();
			double real = double.Parse(list[0].Value.ToString());
			double imaginary = double.Parse(list[1].Value.ToString());
			info.Emf = new Complex(real, imaginary);
			string text = list.Last().Value.ToString();
			if (text == "Start")
			{
				info.Ends = "Start";
			}
			else if (text == "End")
			{
				info.Ends = "End";
			}
			else
			{
				info.Ends = "Start";
			}
			info.bFoundRelation = false;
			return info;
		}

		/// <summary>
		/// Deletes the saved project CAD file if present, the same file that fragmentation mode
		/// reloads.
		/// </summary>
		public void DeleteCadFile()
		{
			if (File.Exists(Pr.Project.CadFileName))
			{
				File.Delete(Pr.Project.CadFileName);
			}
		}

		private bool IsSelectedUnit(UnitOption unit)
		{
			return unit.Description == _layerNameText;
		}

		private void AddEntity(Entity entity)
		{
			Pr.CadManager.AddObject(entity, false, false);
		}

		/// <summary>
		/// Adds the block definition's own entities directly, not as a block reference.
		/// </summary>
		private void AddBlock(Block block)
		{
			Pr.CadManager.AddEntities(block.Entities.ToList());
		}
	}
}
