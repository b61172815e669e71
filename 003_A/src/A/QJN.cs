/*
 * Hosts an XglDrawBox in a form for one kind of PPV result calculation, either over regions (Ac
 * records) or along a line (an Lc record). The constructor maps the RegionCalcForm value to graph,
 * resultType and isRegion, and these fixed values steer every handler and helper. On Load the form
 * is centred and titled and the CAD manager is prepared. InitializeCad then adds the PPV layer,
 * calls LoadEntities to attach the handlers and load entities, recolours layers and builds the
 * legend. RefreshRegionBindings draws each record as grey entities tagged with its name. It
 * removes entities whose names were drawn last time but are now missing, which it tracks in
 * regionNames.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using DevExpress.XtraBars.Docking;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using XglCadLibrary;
using XglCadLibrary.Controls;
using XglCadLibrary.Helper;
using Color = System.Drawing.Color;
using Layer = devDept.Eyeshot.Layer;
using Point = System.Drawing.Point;

namespace A
{
	public partial class QJN : CD
	{
		/// <summary>
		/// Raised from the sphere double-click handler with the graph, the sphere's ParentID and
		/// its converted centre.
		/// </summary>
		public TFX<(EnumerationGraph, int, Point3D)> O;
		protected string title = "";
		/// <summary>
		/// Assigned only in the constructor. It stays null if the constructor throws before
		/// assignment, which is why the later methods check it.
		/// </summary>
		private readonly XglDrawBox drawBox;
		private readonly bool isRegion;
		private ResultAreaFrame regionBuilder;
		private ResultLineFrame lineBuilder;
		private EnumPPRes resultType;
		private RegionCalcForm calcForm;
		private EnumerationGraph graph;
		private Point3D hoverPoint;
		private ObservableCollection<Conductors> conductors;
		/// <summary>
		/// Names drawn by the last RefreshRegionBindings. Any name not drawn again on the next pass
		/// is removed from the box.
		/// </summary>
		private List<string> regionNames = new List<string>();
		private JBN legend;
		/// <summary>
		/// Name of the record last warned about for crossing zone lines. Empty means the next
		/// intersecting record is warned about.
		/// </summary>
		private string lastWarnedName = "";
		private IContainer components;
		private System.Windows.Forms.Timer timer;
		private DockManager dockManager;
        /// <summary>
        /// In the JzBusbarMiner module the linear forms use the Tsv, Mf and Ef graphs, and other
        /// modules use the Ot variants; the region forms use the Ac graphs in every module. A form
        /// value outside the six cases leaves graph and resultType at their defaults.
        /// </summary>
        public QJN(IApplication owner, RegionCalcForm form) : base(owner)
		{
			base.RN();
			this.InitializeComponent();
			try
			{
                this.calcForm = form;
				bool flag = diy.Module == XGSLabModule.JzBusbarMiner;
				switch (form)
				{
					case RegionCalcForm.LinearCalcTSV:
						this.graph = (flag ? EnumerationGraph.Tsv : EnumerationGraph.TsvOt);
						this.resultType = EnumPPRes.T;
						break;
					case RegionCalcForm.LinearCalcMF:
						this.graph = (flag ? EnumerationGraph.Mf : EnumerationGraph.MfOt);
						this.resultType = EnumPPRes.M;
						break;
					case RegionCalcForm.LinearCalcEF:
						this.graph = (flag ? EnumerationGraph.Ef : EnumerationGraph.EfOt);
						this.resultType = EnumPPRes.EF;
						break;
					case RegionCalcForm.RegionCalcTSV:
						this.graph = EnumerationGraph.TsvAc;
						this.resultType = EnumPPRes.T;
						break;
					case RegionCalcForm.RegionCalcMF:
						this.graph = EnumerationGraph.MfAc;
						this.resultType = EnumPPRes.M;
						break;
					case RegionCalcForm.RegionCalcEF:
						this.graph = EnumerationGraph.EfAc;
						this.resultType = EnumPPRes.EF;
						break;
				}
				// isRegion is true for the three RegionCalc forms only, and it selects between the
				// Ac and Lc code paths everywhere else.
				this.isRegion = (form == RegionCalcForm.RegionCalcEF || form == RegionCalcForm.RegionCalcMF || form == RegionCalcForm.RegionCalcTSV);
				((MainApplication)diy).O.O(this);
				ProjectInfo projectInfo = YB.krv(diy);
                // The project's X and Y translation becomes the draw box's georeference, with Z
                // fixed at 0.
                double[] translation = new double[]
				{
					projectInfo.TranslationX,
					projectInfo.TranslationY
				};
				// Two-sided rendering is true when GraphicsMode is Enabled and null when it is
				// Auto. It is false for any other mode.
				bool? twoSidedRendering = new bool?(diy.Settings.GraphicsMode == EnhancedGraphics.Enabled);
				if (diy.Settings.GraphicsMode == EnhancedGraphics.Auto)
				{
					twoSidedRendering = null;
				}
				this.drawBox = new XglDrawBox(ViewMode.REMOTE, ColorText.AN(XGSLab.Properties.Settings.Default.BackColorCAD), twoSidedRendering, 0.0, diy.CadManager.CustomViews, (double)diy.Settings.CN)
				{
					Dock = DockStyle.Fill,
					Location = new Point(0, 0),
					Margin = new Padding(4),
					Name = "XglDrawBox",
					Size = new Size(1135, 729),
					TabIndex = 0,
					Parent = this,
					GeorefTranslation = new Point3D(translation[0], translation[1], 0.0),
					Language = new XglLanguageManager(Assembly.GetExecutingAssembly(), ((MainApplication)diy).O.NN(), HFX.NN)
				};
				// Model units follow the same diy.Settings.NN flag as IsMeters: Meters when it is
				// set, Feet when it is not.
				this.drawBox.CADFrame.Model.CurrentBlock.Units = (diy.Settings.NN ? linearUnitsType.Meters : linearUnitsType.Feet);
				this.drawBox.ShowItem(DrawBoxButtons.CHGOPACITY, true);
				this.drawBox.ShowItem(DrawBoxButtons.SHOWGRAD, true);
				this.drawBox.Parameters.Snap = YB.krx(diy).Snap;
				this.drawBox.RefreshLanguage();
			}
			catch (Exception ex)
			{
				base.VN();
				VL.O(ex);
			}
			base.VN();
		}
		/// <summary>
		/// When there is no owner, meters is assumed.
		/// </summary>
		private bool IsMeters
		{
			get
			{
				IApplication owner = diy;
				return owner == null || owner.Settings.NN;
			}
		}
		/// <summary>
		/// Read from the detail panel on each access, so it always reflects the panel's current
		/// selection.
		/// </summary>
		private PpvAc CurrentAc
		{
			get
			{
				return MainWindow.DetailPanel.CurrPpvAc;
			}
		}
		private PpvLc CurrentLc
		{
			get
			{
				return MainWindow.DetailPanel.PpvLc;
			}
		}
		public RegionCalcForm CalcForm
		{
			get
			{
				return this.calcForm;
			}
		}
		public EnumPPRes ResultType
		{
			get
			{
				return this.resultType;
			}
		}
		/// <summary>
		/// Centres the form on the screen under the cursor. For example, a screen at Left=1920 and
		/// Width=1920 with a form Width of 1135 gives Left=1920+960-567=2313, using integer
		/// division.
		/// </summary>
		private void XglDrawBoxSideForm_Load(object sender, EventArgs e)
		{
			try
			{
                this.StartPosition = FormStartPosition.Manual;
                Screen screen = Screen.FromPoint(Cursor.Position);
				this.Left = screen.Bounds.Left + screen.Bounds.Width / 2 - this.Width / 2;
				this.Top = screen.Bounds.Top + screen.Bounds.Height / 2 - this.Height / 2;
				if (this.isRegion)
				{
					this.Text = ((MainApplication)diy).O.O("RegionCalc") + " - " + this.resultType.ToString();
				}
				else
				{
					this.Text = ((MainApplication)diy).O.O("LinearCalc") + " - " + this.resultType.ToString();
				}
				YSN.O(diy);
				diy.CadManager.XN(diy);
				diy.CadManager.XN(CadDataKind.O);
				// The collection reference itself is kept, and FindConductorLine reads from it
				// later.
				this.conductors = diy.Project.ctx.Conductors.Local;
				this.InitializeCad();
				this.drawBox?.EnableInfos(true);
			}
			catch (Exception ex)
			{
				VL.O(ex);
			}
		}
		/// <summary>
		/// Fresh CAD variables are filled by the CAD manager, and an unlocked PPV layer is added
		/// before LoadEntities uses them. Afterwards every layer is unlocked, and layers named
		/// after project CAD layers that are not special, hidden or background take the region
		/// colour, blue by default.
		/// </summary>
		public void InitializeCad()
		{
			try
			{
				XglCadVariables xglCadVariables = new XglCadVariables();
				diy.CadManager.FN(xglCadVariables);
                string layerName = XglCadLayers.XglPPV.ToString();
                Layer item = new Layer(layerName, diy.Settings.GetLayerColor(layerName, Color.Orange), true)
				{
					Locked = false
				};
				xglCadVariables.Layers.Add(item);
				this.LoadEntities(xglCadVariables);
				this.drawBox?.SetBarEditState(CadProperty.Snap, diy.Properties.Graphics.SnapGridOn);
                List<string> layerNames = (from cadLayer in diy.Project.ctx.CadLayers
								   where !cadLayer.Special && !cadLayer.Hidden && !cadLayer.Background
								   select cadLayer.Name).Distinct().ToList<string>();
				Color regionColor = diy.Settings.GetLayerColor(XglAreaLayers.RegionColor.ToString(), Color.Blue);
				foreach (Layer layer in this.drawBox.CADFrame.Model.Layers)
				{
					Layer layerTmp = layer;
					layerTmp.Locked = false;
					if (layerNames.Contains(layerTmp.Name))
					{
						layerTmp.Color = regionColor;
					}
				}
				this.RefreshLegend();
			}
			catch (Exception ex)
			{
				VL.O(ex);
			}
		}
		private void XglDrawBoxSideForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
		/// <summary>
		/// Viewports and the control are created before handlers are attached and entities are
		/// loaded. In JzBusbarMiner the sphere handler is combined first, so it runs before the
		/// general double-click handler. If loading reports failure, the CAD manager's errors are
		/// joined line by line and passed to VL.NN.
		/// </summary>
		private void LoadEntities(XglCadVariables variables)
		{
			if (this.drawBox == null)
			{
				return;
			}
			try
			{
				this.drawBox.CADFrame.Model.InitializeViewports();
                this.drawBox.CADFrame.Model.CreateControl();
                if (diy.Module == XGSLabModule.JzBusbarMiner)
				{
					this.drawBox.OnLeftDoubleClickEntity = (EventClickEntities)Delegate.Combine(this.drawBox.OnLeftDoubleClickEntity, new EventClickEntities(this.XglDrawBox_OnSphereDoubleClick));
				}
				this.drawBox.OnButtonClick += this.XglDrawBox_OnButtonClick;
				this.drawBox.OnLeftClickEntity = (EventClickEntities)Delegate.Combine(this.drawBox.OnLeftClickEntity, new EventClickEntities(this.XglDrawBox_OnLeftClickEntity));
				this.drawBox.OnLeftDoubleClickEntity = (EventClickEntities)Delegate.Combine(this.drawBox.OnLeftDoubleClickEntity, new EventClickEntities(this.XglDrawBox_OnLeftDoubleClickEntity));
                this.drawBox.OnChangeEntities += this.XglDrawBox_OnChangeEntities;
				this.drawBox.OnValidateEntities += this.XglDrawBox_OnValidateEntities;
				this.drawBox.OnHoverEntity += this.XglDrawBox_OnHoverEntity;
				this.drawBox.OnCadPropertyChanged = (EventCadPropertyChanged)Delegate.Combine(this.drawBox.OnCadPropertyChanged, new EventCadPropertyChanged(this.XglDrawBox_OnCadPropertyChanged));
				this.drawBox.OnChangeCustomView += this.XglDrawBox_OnChangeCustomView;
				this.drawBox.HideBars();
				this.drawBox.ShowItem(DrawBoxButtons.INSPABS, false);
				this.drawBox.ShowItem(DrawBoxButtons.PMOVE, false);
				this.drawBox.ShowItem(DrawBoxButtons.POINTCALC, false);
				this.drawBox.ShowItem(DrawBoxButtons.PERIMCALC, false);
				this.drawBox.ShowItem(DrawBoxButtons.TEMPCALC, false);
				this.drawBox.ShowItem(DrawBoxButtons.TYPPCALC, false);
				this.drawBox.ShowItem(DrawBoxButtons.FACTORCALC, false);
				this.drawBox.ShowItem(DrawBoxButtons.PASTERAW, true);
				this.drawBox.ShowItem(DrawBoxButtons.PASTEIMG, true);
				this.drawBox.ShowCombo(DrawBoxCombo.MOUSEPOS, false);
				// Three bars are shown; the second and third number arguments differ per bar, with
				// FILES at -1,-1, ZONE_CALC at 0,1 and APPEARANCE at 0,2.
				this.drawBox.ShowBar(XglGlobalVars.BARNAME_FILES, true, -1, -1);
				this.drawBox.ShowBar(XglGlobalVars.BARNAME_ZONE_CALC, true, 0, 1);
				this.drawBox.ShowBar(XglGlobalVars.BARNAME_APPEARANCE, true, 0, 2);
				this.drawBox.AlignBars();
				this.drawBox.Show();
				if (!this.drawBox.LoadEntitiesToBox(variables, true, true))
				{
					VL.NN(string.Join(Environment.NewLine, diy.CadManager.Errors));
				}
			}
			catch (Exception ex)
			{
				VL.O(ex);
			}
		}
		/// <summary>
		/// Each Ac in region mode, or the single Lc in line mode, is loaded into the shared
		/// builder. The builder gives back an outline entity and its point list, which are drawn
		/// together under the record's name.
		/// </summary>
		public void RefreshRegionBindings()
		{
			if (this.drawBox == null)
			{
				return;
			}
			try
			{
                List<object> source = this.GetPpvItems();
				string name = "";
				List<string> list = new List<string>();
				foreach (object obj in source)
				{
					Entity entity = null;
					List<Point3D> points = null;
					if (this.isRegion)
					{
						if (this.regionBuilder == null)
						{
							this.regionBuilder = new ResultAreaFrame(obj as PpvAc, this.resultType, diy.Settings.NN);
						}
						else
						{
							this.regionBuilder.O(obj as PpvAc, this.resultType);
						}
						entity = this.regionBuilder.O();
						points = this.regionBuilder.O(false);
					}
					else
					{
						if (this.lineBuilder == null)
						{
							this.lineBuilder = new ResultLineFrame(obj as PpvLc, this.resultType, diy.Settings.NN);
						}
						else
						{
							this.lineBuilder.O(obj as PpvLc, this.resultType);
						}
						entity = this.lineBuilder.O();
						points = this.lineBuilder.O(false);
					}
					// A null record or a null name gives the empty name.
					name = (this.isRegion ? (obj as PpvAc)?.Name : (obj as PpvLc)?.Name) ?? "";
					// The zone check runs only for ZonaA with more than two soil zone items while
					// SoilMZAcLc_BackdoorEnabled is off. Only one name is remembered, so two
					// records that both intersect warn in turn: A, then B, then A again on the
					// next refresh.
					if (diy.SoilModelZone == EnumSoilZones.ZonaA && YB.ksm(diy).Count<SoilZoneItems>() > 2 && !diy.SoilMZAcLc_BackdoorEnabled)
					{
						if (diy.CadManager.Host.IntersectsZoneLines(entity))
						{
							if (this.lastWarnedName != name)
							{
								this.lastWarnedName = name;
								string text = ((MainApplication)diy).O.O("Msg.999223");
								text = text + " « " + name + " » ";
								MainWindow.Messages.O(MessageKind.Warning, HFX.KF, text, false);
								VL.NN(text);
							}
						}
						else
						{
							// A record that clears the zone lines resets the memory, so the next
							// intersecting record is warned about again.
							this.lastWarnedName = "";
						}
					}
					entity.LayerName = XglCadLayers.XglPPV.ToString();
					List<Entity> entities = new List<Entity>
					{
						entity
					};
					entities.AddRange(this.CreatePoints(points, !this.isRegion));
					// Lines always count as enabled, and a region counts as enabled when its Ac is
					// null or Enabled is true. Enabled entities keep their grey by entity, while
					// disabled ones take the layer colour.
					bool enabled = !this.isRegion || ((obj as PpvAc)?.Enabled ?? true);
					entities.ForEach(delegate(Entity item)
					{
						item.Color = Color.Gray;
					});
					entities.ForEach(delegate(Entity item)
					{
						item.ColorMethod = enabled ? colorMethodType.byEntity : colorMethodType.byLayer;
					});
					entities.ForEach(delegate(Entity item)
					{
						// The name stored here is what the click, hover and edit handlers read
						// back from EntityData.
						item.EntityData = name;
					});
					this.drawBox.RefreshXglRegions(entities);
					// Removing each drawn name leaves only stale names. For example, a previous
					// list of A, B, C with A and C drawn now leaves B to remove, and regionNames
					// becomes A, C.
					this.regionNames.Remove(name);
					list.Add(name);
				}
				this.drawBox.RemoveXglRegions(this.regionNames);
				this.regionNames = list;
				this.RefreshLegend();
				this.SelectCurrentRegion();
			}
			catch (Exception ex)
			{
				VL.O("@- RefreshRegionBindings()", ex);
			}
			finally
			{
				base.VN();
			}
		}
		/// <summary>
		/// RegionsAC is keyed by record name, and the entities for the current Ac or Lc are
		/// selected only while the box is idle.
		/// </summary>
		private void SelectCurrentRegion()
		{
			if (this.drawBox == null)
			{
				return;
			}
			if (!this.drawBox.IsIdle)
			{
				return;
			}
			string key = this.isRegion ? this.CurrentAc?.Name : this.CurrentLc?.Name;
			if (key != null && this.drawBox.RegionsAC.ContainsKey(key))
			{
				this.drawBox.RegionsAC[key].ForEach(delegate(Entity item)
				{
					item.Selectable = true;
					item.Selected = true;
				});
			}
		}
		private void RefreshArrows()
		{
			try
			{
                List<Conductors> conductorList = diy.Project.ctx.Conductors.Local.ToList<Conductors>();
				List<CadLayers> cadLayers = diy.Project.ctx.CadLayers.Local.ToList<CadLayers>();
				// The scale is the settings' ArrowScale times the base arrow size, which
				// ImperialConversion.XN converts when the project is not in meters.
				double scale = YB.krx(diy).ArrowScale * ImperialConversion.XN(XglGlobalVars.XglArrowBaseSize, !diy.Settings.NN);
				YSN.O(this.drawBox, conductorList, cadLayers, scale, diy.Settings.NN);
			}
			catch (Exception)
			{
			    base.VN();
			}
		}
		/// <summary>
		/// Region mode gets every Ac for this result type from YB.ksy; line mode gets a list
		/// holding the one item from YB.kse.
		/// </summary>
		private List<object> GetPpvItems()
		{
			List<object> list = new List<object>();
			if (this.isRegion)
			{
				list = YB.ksy(diy, "", (int)this.resultType).Cast<object>().ToList<object>();
			}
			else
			{
				list.Add(YB.kse(diy));
			}
			return list;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(QJN));
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.dockManager = new DockManager(this.components);
			((ISupportInitialize)this.dockManager).BeginInit();
			base.SuspendLayout();
			this.timer.Enabled = true;
			this.timer.Interval = 250;
			this.dockManager.Form = this;
			this.dockManager.TopZIndexControls.AddRange(new string[]
			{
				"DevExpress.XtraBars.BarDockControl",
				"DevExpress.XtraBars.StandaloneBarDockControl",
				"System.Windows.Forms.MenuStrip",
				"System.Windows.Forms.StatusStrip",
				"DevExpress.XtraBars.Docking.FloatingDockContainer",
				"DevExpress.XtraBars.Docking.FloatPanel",
				"DevExpress.XtraBars.ToolbarForm.ToolbarFormControl",
				"DevExpress.XtraBars.Alerter.AlertFormService",
				"DevExpress.XtraBars.Docking2010.ControlContainer",
				"DevExpress.XtraEditors.PopupMenu",
				"DevExpress.XtraEditors.TextPopupMenu",
				"DevExpress.XtraBars.Docking2010.DocumentWindow"
			});
			base.ClientSize = new Size(1135, 729);
			base.IconOptions.Icon = (Icon)componentResourceManager.GetObject("$this.IconOptions.Icon");
			base.Name = "XglDrawBoxSideForm";
			this.Text = "XGSLab";
			this.FormClosing += this.XglDrawBoxSideForm_FormClosing;
			base.Load += this.XglDrawBoxSideForm_Load;
			base.Enter += this.XglDrawBoxSideForm_Enter;
			((ISupportInitialize)this.dockManager).EndInit();
			base.ResumeLayout(false);
		}
	}
}
