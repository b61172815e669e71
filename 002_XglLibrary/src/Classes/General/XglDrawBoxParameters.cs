using SharpGL;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using XglLibrary.Classes.Format;
using XglLibrary.Classes.General.Parameters;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes.General
{
	/// <summary>
	/// Class of general parameters
	/// </summary>
	[Serializable]
	public class XglDrawBoxParameters : INotifyPropertyChanged
	{
		/// <summary>
		/// Language manager
		/// </summary>
		[Browsable(false)]
		public XglLanguageManager Lang { get; set; }

		/// <summary>
		/// The angles are referred on Zero axis
		/// </summary>
		[Category("Rotation")]
		[Description("The angles are referred on Axis Zero (true) or Figure center or gravity (false)")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public bool OriginRotation { get; set; }


		/// <summary>
		/// ReverseZ defaults to true, meaning negative z is treated as underground.
		/// </summary>
		private bool _reverse_z = true;
		/// <summary>
		/// Reverse z axis
		/// </summary>
		[Category("General")]
		[Description("z < 0 is underground")]
		[Browsable(true)]
		[XglCodLanguage("")]
		public bool ReverseZ
		{
			get
			{
				return _reverse_z;
			}
			set
			{
				_reverse_z = value;
				NotifyPropertyChanged("ReverseZ");
			}
		}

		/// <summary>
		/// working folder
		/// </summary>
		[Category("General")]
		[Description("Working folder")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public string WorkingDir { get; set; } = "";


		/// <summary>
		/// Units (meter, centimeter, etc)
		/// </summary>
		[Category("General")]
		[Description("Units standard")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public XglUnitsStandard Units { get; set; }

		private XglTransformParams _transform = new XglTransformParams();
		/// <summary>
		/// Transformation parameters (Scale, translation, rotation)
		/// </summary>
		[Category("Transform")]
		[Description("Transform")]
		[DisplayName("Transform")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public XglTransformParams Transform
		{
			get
			{
				return _transform;
			}
			set
			{
				_transform = value;
				NotifyPropertyChanged("Transform");
			}
		}

		/// <summary>
		/// Rotation Dir X
		/// </summary>
		[Category("Rotation")]
		[Description("Rotation Dir X")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public float RotDirX { get; set; } = 1;

		/// <summary>
		/// Rotation Dir Y
		/// </summary>
		[Category("Rotation")]
		[Description("Rotation Dir Y")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public float RotDirY { get; set; } = 1;

		/// <summary>
		/// Rotation Dir Z
		/// </summary>
		[Category("Rotation")]
		[Description("Rotation Dir Z")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public float RotDirZ { get; set; } = 1;


		/// <summary>
		/// Frames per second; the setter accepts any value, including zero or negative, with no
		/// check.
		/// </summary>
		private int _fame_Rate = 20;
		/// <summary>
		/// Frame rate per second
		/// </summary>
		[Category("Rotation")]
		[Description("FrameRate")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public int FrameRate
		{
			get
			{
				return _fame_Rate;
			}
			set
			{
				_fame_Rate = value;
				NotifyPropertyChanged("FrameRate");
			}
		}

		private bool _autosize = true;
		/// <summary>
		/// If the size of the box is automatic (true) or manual (false)
		/// </summary>
		[Category("Volume")]
		[Description("Autosize")]
		[Browsable(true)]
		[XglCodLanguage("")]
		public bool AutoSize
		{
			get
			{
				return _autosize;
			}
			set
			{
				_autosize = value;
				NotifyPropertyChanged("AutoSize");
			}
		}


		/// <summary>
		/// Size, Near and Far start from independent defaults; they only become linked once the
		/// Size setter runs.
		/// </summary>
		private float _size = XglGlobalVars.DEF_FR_SIZE;
		/// <summary>
		/// The max distance of the frustum
		/// </summary>
		[Category("Volume")]
		[Description("Max size of area in XY")]
		[Browsable(true)]
		[XglCodLanguage("")]
		[TypeConverter(typeof(Classes.Format.FormattedFloatConverter))]
		[FormattedFloatFormatString("n3")]
		public float Size
		{
			get
			{
				return _size;
			}
			set
			{
				// The backing field is assigned before notifying, so listeners reading Size see
				// the new value, but Near and Far are still the old ones when the "Size"
				// notification fires.
				_size = value;
				NotifyPropertyChanged("Size");
				// Setting Size also resets the frustum planes symmetrically: Far becomes
				// DEF_PLANE_DIST times the size and Near its negative, so Near never has to be set
				// separately after a size change.
				Far = XglGlobalVars.DEF_PLANE_DIST * value;
				Near = -XglGlobalVars.DEF_PLANE_DIST * value;
			}
		}


		private RectangleF _sizeLegend = new RectangleF();
		/// <summary>
		/// Size of the legend in world unit
		/// </summary>
		[Category("Volume")]
		[Description("SizeLegend")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public RectangleF SizeLegend
		{
			get
			{
				return _sizeLegend;
			}
			// SizeLegend is a struct, so callers must assign a whole new rectangle; changing a
			// copy's fields has no effect here.
			set { _sizeLegend = value; }
		}


		private float _near = XglGlobalVars.DEF_FR_NEAR;
		/// <summary>
		/// Near Z plane's value in world unit
		/// </summary>
		[Category("Volume")]
		[Description("Frustum near plane (Z)")]
		[Browsable(false)]
		[ReadOnly(true)]
		[XglCodLanguage("")]
		[TypeConverter(typeof(Classes.Format.FormattedFloatConverter))]
		[FormattedFloatFormatString("n3")]
		public float Near
		{
			get
			{
				return _near;
			}
			set
			{
				_near = value;
				NotifyPropertyChanged("Near");
			}
		}

		private float _far = XglGlobalVars.DEF_FR_FAR;
		/// <summary>
		/// Far Z plane's value in world unit
		/// </summary>
		[Category("Volume")]
		[Description("Frustum far plane (Z)")]
		[Browsable(false)]
		[ReadOnly(true)]
		[XglCodLanguage("")]
		[TypeConverter(typeof(Classes.Format.FormattedFloatConverter))]
		[FormattedFloatFormatString("n3")]
		public float Far
		{
			get
			{
				return _far;
			}
			set
			{
				_far = value;
				NotifyPropertyChanged("Far");
			}
		}



		/// <summary>
		/// Background color
		/// </summary>
		[Category("Appearance")]
		[Description("Background Color")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public Color BackColor { get; set; } = Color.Black;

		/// <summary>
		/// Font color
		/// </summary>
		[Category("Appearance")]
		[Description("Font Color")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public Color FontColor { get; set; } = Color.LightGray;

		/// <summary>
		/// Font size in world unit
		/// </summary>
		[Category("Appearance")]
		[Description("FontSize in world unit")]
		[DisplayName("FontSize")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public float FontSize { get; set; } = 1;

		/// <summary>
		/// Show grid yes / not
		/// </summary>
		private bool _show_grid = false;

		[XglDisplayName("ShowGrid")]
		[XglDescription("ShowGrid")]
		[Category("Appearance")]
		[Browsable(true)]
		[XglCodLanguage("XglCadForm.PropertyGrid.ShowGrid")]
		public bool ShowGrid
		{
			get
			{
				return _show_grid;
			}
			set
			{
				_show_grid = value;
				NotifyPropertyChanged("ShowGrid");
			}
		}

		/// <summary>
		/// Show a square near mouse position
		/// </summary>
		private bool _show_cursor = false;
		[XglDisplayName("ShowCursor")]
		[XglDescription("ShowCursor")]
		[Category("Appearance")]
		[Browsable(false)]
		[XglCodLanguage("XglCadForm.PropertyGrid.ShowCursor")]
		public bool ShowCursor
		{
			get
			{
				return _show_cursor;
			}
			set
			{
				// Unlike most setters here, this one raises no PropertyChanged, so bound views do
				// not refresh when ShowCursor changes.
				_show_cursor = value;
			}
		}

		/// <summary>
		/// Show the ray versor
		/// </summary>
		[XglDisplayName("ShowRayVersor")]
		[XglDescription("ShowCursor")]
		[Category("Appearance")]
		[Browsable(false)]
		[XglCodLanguage("XglCadForm.PropertyGrid.ShowCursor")]
		public bool ShowRayVersor { get; set; } = true;


		/// <summary>
		/// Show axes and labels
		/// </summary>
		private bool _show_axis = true;
		[XglDisplayName("ShowAxis")]
		[XglDescription("ShowAxis")]
		[Category("Appearance")]
		[Browsable(true)]
		[XglCodLanguage("XglCadForm.PropertyGrid.ShowAxis")]
		public bool ShowAxis
		{
			get
			{
				return _show_axis;
			}
			set
			{
				_show_axis = value;
				NotifyPropertyChanged("ShowAxis");
			}
		}


		/// <summary>
		/// Show the label near the origin P0
		/// </summary>
		[Category("Appearance")]
		[Description("ShowNotes")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public bool ShowNotes { get; set; } = true;

		/// <summary>
		/// Show vertical objects in top view
		/// </summary>
		private bool _show_vertical = false;
		[Category("Appearance")]
		[Description("Show Vertical objects, like rods, with a square in a top View XY")]
		[Browsable(true)]
		[XglCodLanguage("XglCadForm.PropertyGrid.ShowVertical")]
		public bool ShowVertical
		{
			get
			{
				return _show_vertical;
			}
			set
			{
				_show_vertical = value;
				NotifyPropertyChanged("ShowVertical");
			}
		}





		/// <summary>
		/// Activate perspective / orthogonal
		/// </summary>
		[Category("Appearance")]
		[Description("ShowPerspective")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public bool ShowPerspective { get; set; } = false;

		/// <summary>
		/// Show 3d shapes
		/// </summary>
		private bool _show_3d_shapes = true;
		[Category("Appearance")]
		[Description("Show 3D Shapes")]
		[Browsable(true)]
		[XglCodLanguage("")]
		public bool Show3DShapes
		{
			get
			{
				return _show_3d_shapes;
			}
			set
			{
				_show_3d_shapes = value;
				NotifyPropertyChanged("Show3DShapes");
			}
		}

		/// <summary>
		/// Enable lights
		/// </summary>
		private bool _show_lights;
		[Category("Appearance")]
		[Description("Enable Lights")]
		[DisplayName("ShowLights")]
		[Browsable(true)]
		[XglCodLanguage("")]
		public bool ShowLights
		{
			get
			{
				return _show_lights;
			}
			set
			{
				_show_lights = value;
				NotifyPropertyChanged("ShowLights");
			}
		}

		/// <summary>
		/// Show a direction arrow from start point to end point
		/// </summary>
		private bool _show_arrows;
		[Category("Appearance")]
		[Description("Show a direction arrow from Ps to Pe")]
		[DisplayName("ShowArrows")]
		[Browsable(true)]
		[XglCodLanguage("XglCadForm.PropertyGrid.ShowArrows")]
		public bool ShowArrows
		{
			get
			{
				return _show_arrows;
			}
			set
			{
				_show_arrows = value;
				NotifyPropertyChanged("ShowArrows");
			}
		}




		/// <summary>
		/// Field Of View in degree
		/// </summary>
		[Category("Appearance")]
		[Description("Field of view degree")]
		[Browsable(false)]
		[XglCodLanguage("")]
		[TypeConverter(typeof(Classes.Format.FormattedFloatConverter))]
		[FormattedFloatFormatString("n3")]
		public float FOV { get; set; } = 15;


		private GLDepthFunc depth_func = GLDepthFunc.GL_LESS;
		/// <summary>
		/// Z depth Analisys
		/// </summary>
		[Category("Appearance")]
		[Description("Change the Zbuffer analisys")]
		[DisplayName("DepthFunc")]
		[Browsable(false)]
		public GLDepthFunc DepthFunc
		{
			get { return depth_func; }
			// No change notification is raised for the depth test function.
			set { depth_func = value; }
		}

		/// <summary>
		/// Parameters for light 1
		/// </summary>
		private XglLightParameters _light1 = new XglLightParameters();
		[Category("Lighting")]
		[Description("Light 1")]
		[DisplayName("Light1")]
		[Browsable(true)]
		[XglCodLanguage("")]
		public XglLightParameters Light1
		{
			get
			{
				return _light1;
			}
			set
			{
				// Replacing Light1 raises no notification; listeners see the change only when
				// something else triggers a redraw.
				_light1 = value;
			}
		}



		/// <summary>
		/// Enable to highlight an edge / vertex under mouse cursor
		/// </summary>
		private bool _autosearch = true;
		[Category("Behavior")]
		[Description("Enables segments search where mouse move")]
		[Browsable(true)]
		[XglCodLanguage("")]
		public bool AutoSearch
		{
			get
			{
				return _autosearch;
			}
			set
			{
				_autosearch = value;
				NotifyPropertyChanged("AutoSearch");
			}
		}

		/// <summary>
		/// Search segments also in background layer
		/// </summary>
		private bool _background_search = false;
		[Category("Behavior")]
		[Description("Search segments also in background layer")]
		[Browsable(true)]
		[XglCodLanguage("")]
		public bool BackgroundSearch
		{
			get
			{
				return _background_search;
			}
			set
			{
				_background_search = value;
				NotifyPropertyChanged("BackgroundSearch");
			}
		}

		/// <summary>
		/// Current layer
		/// </summary>
		private XglLayer _layer = new XglLayer();
		[Category("Drawing")]
		[Description("Current drawing layer")]
		[Browsable(true)]
		[XglCodLanguage("")]
		[DisplayName("Layer")]
		[TypeConverter(typeof(LayerConverter))]
		public XglLayer Layer
		{
			get
			{
				return _layer;
			}
			set
			{
				_layer = value;
				NotifyPropertyChanged("Layer");
			}
		}

		/// <summary>
		/// Current layer Z in world unit
		/// </summary>
		private float _zdraw;
		[Category("Drawing")]
		[Description("Working plan Z, in world unit (<0 is underground)")]
		[DisplayName("Z")]
		[XglCodLanguage("")]
		public float Zdraw
		{
			get
			{
				return _zdraw;
			}
			set
			{
				_zdraw = value;
				NotifyPropertyChanged("Zdraw");
			}
		}

		/// <summary>
		/// Snap size in world unit
		/// </summary>
		private float _grid_snap = 0.5f;
		[Category("Drawing")]
		[Description("Grid Snap")]
		[Browsable(true)]
		[XglCodLanguage("")]
		[TypeConverter(typeof(Classes.Format.FormattedFloatConverter))]
		[FormattedFloatFormatString("n2")]
		public float GridSnap
		{
			get
			{
				return _grid_snap;
			}
			set
			{
				_grid_snap = value;
				NotifyPropertyChanged("GridSnap");
			}
		}

		/// <summary>
		/// Link to snap cursor position or direction
		/// </summary>
		[Category("Drawing")]
		[Description("Link object in the end point")]
		[Browsable(false)]
		[XglCodLanguage("")]
		public LinkType LinkType { get; set; } = LinkType.Snap;

		/// <summary>
		/// Current selected Object from layer, where will be added
		/// </summary>

		[Browsable(false)]
		public XglCadParameters Cad { get; set; } = new XglCadParameters();

		/// <summary>
		/// The delegate is excluded from serialization so that subscribers are not written out or
		/// cloned with the parameters.
		/// </summary>
		[NonSerialized]
		public EventChangedLayer OnChangedLayer;
		/// <summary>
		/// Current layers 
		/// </summary>
		[Category("General")]
		[Description("Layers")]
		[Browsable(true)]
		[XglCodLanguage("")]
		[Editor(typeof(LayersCollectionEditor), typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public XglLayerCollection Layers { get; set; } = new XglLayerCollection();

		[Browsable(false)]
		public XglViewerParameters Viewer { get; set; } = new XglViewerParameters();


		/// <summary>
		/// Both layer subscriptions are made only here, on the collection created by the
		/// initializer; assigning a new collection to Layers leaves it without these handlers.
		/// </summary>
		public XglDrawBoxParameters()
		{

			Layers.OnParamChanged += new ParamChanged(ParamChanged);
			Layers.CollectionChanged += this.Layers_CollectionChanged;
		}
		/// <summary>
		/// Only Add and Remove are forwarded, and only the first item of each change; Replace, Move
		/// and Reset raise no layer event.
		/// </summary>
		private void Layers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					OnChangedLayer?.Invoke(this, (XglLayer)e.NewItems[0], ObjectOperations.Added);
					break;
				case NotifyCollectionChangedAction.Remove:
					OnChangedLayer?.Invoke(this, (XglLayer)e.OldItems[0], ObjectOperations.Removed);
					break;
			}

		}
		/// <summary>
		/// A change coming from a layer is re-raised with the layer as sender and also reported as
		/// a Modified layer; any other sender is re-raised as a change of these parameters.
		/// </summary>
		public void ParamChanged(object sender, string propertyName)
		{
			XglLayer layer = sender as XglLayer;
			if (layer != null)
			{
				PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(propertyName));
				OnChangedLayer?.Invoke(sender, layer, ObjectOperations.Modified);
				return;
			}
			else
			{
				NotifyPropertyChanged(propertyName);  // notify main
			}
		}







		/// <summary>
		/// Top view means all three rotation angles are exactly zero; a tiny residual angle such as
		/// 0.0001 already counts as not top view.
		/// </summary>
		public bool IsTopView()
		{
			return (this._transform.R.X == 0 && this._transform.R.Y == 0 && this._transform.R.Z == 0);
		}

		/// <summary>
		/// The field target keeps the event's backing delegate out of serialization, so listeners
		/// are not persisted or copied by Clone.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}


		/// <summary>
		/// The copy is made by the shared utility; subscribers to PropertyChanged and
		/// OnChangedLayer are not serialized, so the clone starts with none.
		/// </summary>
		public XglDrawBoxParameters Clone()
		{
			return XglUtility.CloneEx<XglDrawBoxParameters>(this);
		}

	}
}
