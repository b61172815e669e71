/*
 * Prepares the XglDrawBox control for use: it loads drawing elements and layers, sets toolbar
 * visibility, applies localized property labels, and builds the OpenGL scene in either viewer or
 * CAD mode. CreateViewer and CreateCad both go through CreateSceneModern, which creates the
 * OpenGLControl and the scene once each, then opens a rendering context through RestoreOpenGL.
 * AssignDrawElements replaces _elements, keeps _group_counter one past the highest group id, and
 * builds the R-tree through RTreeInit only if none exists yet. The _view_mode chosen at creation
 * decides which screen viewport SetMarkerSize, FixFrustumInParams and Centralize read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SharpGL;
using XglLibrary.Classes.Format;
using XglLibrary.Classes.Scenes;
using XglLibrary.Classes.HelpersAndGlobals;
using System.IO;
using SharpGL.SceneGraph;
using DevExpress.XtraEditors.Controls;
using GlmNet;
using DevExpress.XtraEditors;
using XglLibrary.Classes;
using System.Diagnostics;
using System.Numerics;
using XglLibrary.Classes.General;

namespace XglLibrary.Controls
{
    public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl
    {
        #region Draw management

        /// <summary>
        /// With translate_vertex, each XglLine is copied with its endpoints shifted by subtracting
        /// the vertex, so a line (10,5,0)-(12,5,0) with translate (10,0,0) becomes (0,5,0)-(2,5,0),
        /// and non-line objects are left out. Without it, the caller's list itself becomes
        /// _elements. A null list leaves _elements as it was.
        /// </summary>
        public void AssignDrawElements(List<XglDrawObject> objects, XglVertex translate_vertex = null)
        {
            // Reset before scanning, so with a null list the counter ends at 0, because the
            // increment below only runs inside the non-null branch.
            _group_counter = 0;

            if (objects != null)
            {
                _elements = null;
                _elements = new List<XglDrawObject>();

                if (translate_vertex != null)
                {
                    foreach (XglDrawObject item in objects)
                    {
                        XglLine line = item as XglLine;
                        if (line != null)
                        {
                            // SourceID takes the source line's ID, so each shifted copy keeps a
                            // link to the line it came from.
                            XglLine new_line = new XglLine()
                            {
                                ID = line.ID,
                                SourceID = line.ID,
                                GroupId = line.GroupId,
                                GroupOrder = line.GroupOrder,
                                Layer = line.Layer,
                            };

                            new_line.Ps.X = line.Ps.X - translate_vertex.X;
                            new_line.Ps.Y = line.Ps.Y - translate_vertex.Y;
                            new_line.Ps.Z = line.Ps.Z - translate_vertex.Z;

                            new_line.Pe.X = line.Pe.X - translate_vertex.X;
                            new_line.Pe.Y = line.Pe.Y - translate_vertex.Y;
                            new_line.Pe.Z = line.Pe.Z - translate_vertex.Z;

                            _elements.Add(new_line);

                            // Tracks the highest GroupId seen, so new groups can be numbered above
                            // every existing one.
                            if (line.GroupId > _group_counter)
                            {
                                _group_counter = line.GroupId;
                            }
                        }
                    }
                }
                else
                {
                    // The list is shared by reference, so later changes to _elements also change
                    // the caller's list.
                    _elements = objects;

                    foreach (XglDrawObject item in objects)
                    {
                        XglLine line = item as XglLine;
                        if (line != null && line.GroupId > _group_counter)
                        {
                            _group_counter = line.GroupId;
                        }
                    }
                }

                if (_elements.Count > 0)
                {
                    // Guarded because Max throws on an empty sequence; the highest ID is handed to
                    // SetCounter on the first element.
                    _elements[0].SetCounter(_elements.Max(i => i.ID));
                }

                // Moves the counter one past the highest group, e.g. groups 0 to 4 give 5. If
                // there are no lines, or every GroupId is at most 0, it becomes 1.
                _group_counter++;
            }

            // The tree is built only on the first call here. Later calls with new elements do not
            // rebuild it in this method.
            if (_rtree == null)
            {
                RTreeInit();
            }
        }

        /// <summary>
        /// An empty list returns at once and leaves the existing layers and the combo unchanged.
        /// Otherwise the layers are copied into _params.Layers, shared with LayerConverter, and
        /// bound to the layer combo sorted by name.
        /// </summary>
        public void PopulateLayers(List<XglLayer> layers)
        {
            if (layers.Count == 0)
            {
                return;
            }

            _params.Layers.Clear();

            foreach (XglLayer layer in layers)
            {
                _params.Layers.Add(layer);
            }

            // LayerConverter receives the same list instance as _params.Layers, not a copy.
            LayerConverter.Layers = _params.Layers;

            cmbLayer.Columns.Clear();
            cmbLayer.Columns.Add(new LookUpColumnInfo("Name", "Layer"));
            cmbLayer.DataSource = _params.Layers.OrderBy(i => i.Name);
            cmbLayer.ValueMember = "Name";
            cmbLayer.DisplayMember = "Name";

            if (layers.Count > 0)
            {
                // The current layer is the first one in input order, not the first one
                // alphabetically as shown in the combo.
                itmCurrLayer.EditValue = _params.Layers[0].Name;
            }
        }

        public void ClearBackground()
        {
            _background.Clear();
        }

        #endregion

        #region Language

        /// <summary>
        /// SingleOrDefault throws if more than one bar has the same name. An unknown name is
        /// ignored.
        /// </summary>
        public void ShowBar(string barname, bool visible = true)
        {
            DevExpress.XtraBars.Bar bar = barManager1.Bars.SingleOrDefault(i => i.BarName == barname);

            if (bar != null)
            {
                bar.Visible = visible;
            }
        }

        /// <summary>
        /// Matches bar items by Name. As with ShowBar, duplicate names throw and an unknown name
        /// does nothing.
        /// </summary>
        public void ShowBarControl(string controlname, bool visible = true)
        {
            DevExpress.XtraBars.BarItem bar_control = barManager1.Items.SingleOrDefault(i => i.Name == controlname);

            if (bar_control != null)
            {
                bar_control.Visibility = (visible == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
            }
        }

        /// <summary>
        /// Set visible the buttons and bars needed for the XglSlab viewer
        /// </summary>
        public void XGSLabBarShowItems(bool showVerticalZoom, bool showResolution, bool showGradation, bool showMesh, bool showAxes, bool showAreaCalc, bool showPlant, bool showAccessories, bool showSolid3D, bool showAreaColor)
        {
            itmZNormPerc.Visibility = showVerticalZoom == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            itmResolution.Visibility = showResolution == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            itmShowGradation.Visibility = showGradation == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            itmShowMesh.Visibility = showMesh == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            itmShowAxes.Visibility = showAxes == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            itmShowAreaCalc.Visibility = showAreaCalc == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            itmShowPlant.Visibility = showPlant == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            // The showAccessories flag controls the background item.
            itmShowBackground.Visibility = showAccessories == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            itmShowSolid3D.Visibility = showSolid3D == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            // showAreaColor drives three items: lighting, area color and light settings.
            itmShowLighting.Visibility = showAreaColor == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            itmAreaColor.Visibility = showAreaColor == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            itmLightsSettings.Visibility = showAreaColor == true ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Initialize the buttons values for the XglSlab viewer
        /// </summary>
        public void XGSLabBarInitItems(string resolution, bool showGradation, bool showMesh, bool showAxes, bool showAreaCalc, bool showPlant, bool showAccessories, bool showSolid3D, bool showLights)
        {
            // Sets only the values of the items; their visibility is handled by
            // XGSLabBarShowItems.
            itmResolution.EditValue = resolution;
            itmShowGradation.EditValue = showGradation;
            itmShowMesh.EditValue = showMesh;
            itmShowAxes.EditValue = showAxes;
            itmShowAreaCalc.EditValue = showAreaCalc;
            itmShowPlant.EditValue = showPlant;
            itmShowBackground.EditValue = showAccessories;
            itmShowSolid3D.EditValue = showSolid3D;
            itmShowLighting.EditValue = showLights;
        }

        public void XGSLabBarInitItemsFormParams()
        {
            // The editor shows transparency, the inverse of the stored alpha, so an alpha of 0.25
            // appears as 0.75.
            itmAreaCalcTrasparency.EditValue = 1f - _params.Viewer.AreaCalcAlpha;
            itmFontSize.EditValue = _params.FontSize;
        }

        #endregion Language

        #region control events

        /// <summary>
        /// Lets a host form send key presses to the same handler the OpenGL control uses for its
        /// own KeyDown.
        /// </summary>
        public void ExtKeyDown(object sender, KeyEventArgs e)
        {
            openGLControl1_KeyDown(sender, e);
        }

        #endregion

        #region language

        /// <summary>
        /// Walks every public property of XglDrawBoxParameters. Attributes are matched by exact
        /// type, so subclasses of these attributes are not found. A null manager, a property with
        /// no language code, an empty code, or a code with no string are all skipped.
        /// </summary>
        public static void UpdateLanguage(XglLanguageManager lang)
        {
            if (lang == null)
            {
                return;
            }

            foreach (var prop in typeof(XglDrawBoxParameters).GetProperties())
            {
                object[] att = prop.GetCustomAttributes(true);

                object att_cod = att.FirstOrDefault(i => i.GetType() == typeof(XglCodLanguageAttribute));
                object att_descr = att.FirstOrDefault(i => i.GetType() == typeof(XglDescriptionAttribute));
                object att_disp = att.FirstOrDefault(i => i.GetType() == typeof(XglDisplayNameAttribute));

                if (att_cod != null)
                {
                    string cod = (att_cod as XglCodLanguageAttribute).CodLanguage;
                    if (cod != "")
                    {
                        string language_string = lang.RetString(cod);
                        if (language_string != null)
                        {
                            // The text is expected as "short|long": "Scale|Drawing scale factor"
                            // gives the display name "Scale" and the description "Drawing scale
                            // factor". With no '|' the description is empty, and any parts after
                            // the second are ignored.
                            string[] ls = language_string.Split('|');
                            string short_descr = ls[0];
                            string long_descr = "";
                            if (ls.Length > 1)
                            {
                                long_descr = ls[1];
                            }

                            // Failures while setting a label are swallowed, so one bad property
                            // does not stop the rest from being localized.
                            try
                            {
                                if (att_disp != null)
                                {
                                    (att_disp as XglDisplayNameAttribute).SetValue(short_descr);
                                }
                            }
                            catch (Exception)
                            {
                            }

                            try
                            {
                                if (att_descr != null)
                                {
                                    (att_descr as XglDescriptionAttribute).SetValue(long_descr);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region initialization

        /// <summary>
        /// Adds the GL control to this control if it exists and was not yet added, and makes it
        /// visible. This undoes the hiding done in CreateCad.
        /// </summary>
        private void XglCadBox_Load(object sender, EventArgs e)
        {
            if (_gclCurrent != null && !this.Controls.Contains(_gclCurrent))
            {
                this.Controls.Add(_gclCurrent);
            }

            if (_gclCurrent != null)
            {
                _gclCurrent.Visible = true;
            }

            // With no layers, _params.Layer keeps whatever value it already had.
            if (_params.Layers.Count > 0)
            {
                _params.Layer = _params.Layers[0];
            }

            InitResfreshList();

            RefreshLanguageEditSelectMenu();
            RefreshLanguageDrawMenu();
        }

        private void InitResfreshList()
        {
        }

        /// <summary>
        /// Creates the control only once: a native-window context for OpenGL 4.4, redrawn by a
        /// timer at up to 200 frames per second.
        /// </summary>
        private void CreateSceneModern(Control parent)
        {
            if (_gclCurrent == null)
            {
                _gclCurrent = new OpenGLControl
                {
                    Parent = parent,
                    BackColor = _params.BackColor,
                    Dock = DockStyle.Fill,
                    RenderContextType = RenderContextType.NativeWindow,
                    RenderTrigger = RenderTrigger.TimerBased,
                    OpenGLVersion = SharpGL.Version.OpenGLVersion.OpenGL4_4,
                    DrawFPS = false,
                    FrameRate = 200
                };

                // Handlers are attached between BeginInit and EndInit, so OpenGLInitialized is
                // already subscribed when initialization finishes. Because this runs only when the
                // control is created, handlers are not subscribed twice.
                _gclCurrent.BeginInit();
                AssignEvents();
                _gclCurrent.EndInit();

                if (_gclCurrent != null && !this.Controls.Contains(_gclCurrent))
                {
                    this.Controls.Add(_gclCurrent);
                }

                if (_gclCurrent != null)
                {
                    _gclCurrent.Visible = true;
                }
            }

            // The scene is also created once. RestoreOpenGL then builds the rendering context on
            // the control's window.
            if (_scene == null)
            {
                _scene = new XglSceneModern(_gclCurrent);

                RestoreOpenGL();
            }

            _gclCurrent.Visible = true;
            // Records the current window handle, which RestoreOpenGL compares against to notice
            // when the handle has changed.
            _prevHandle = _gclCurrent.Handle;
        }

        /// <summary>
        /// Viewer mode: the CAD viewports are disabled and the viewer viewports are left on. The
        /// frame rate drops to 20 in both the params and the control, editing buttons and the file,
        /// draw-object and 3D-shape bars are hidden, and the coordinate and info fields appear only
        /// under a debugger.
        /// </summary>
        private void CreateViewer(Control parent)
        {
            this.CreateSceneModern(parent);

            _params.Cad.Enabled = false;
            _params.Viewer.Enabled = true;

            _scene.ViewPorts[ViewPortNames.Default].Enabled = false;
            _scene.ViewPorts[ViewPortNames.CadScreen].Enabled = false;
            _scene.ViewPorts[ViewPortNames.CadAxes].Enabled = false;

            _params.FrameRate = 20;
            _gclCurrent.FrameRate = 20;

            btnRemoveSelected.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnSelect.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnUnselect.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnDistance.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            itmCurrLayer.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            this._view_mode = ViewMode.Viewer;

            this.ShowBar(XglGlobalVars.BARNAME_FILES, false);
            this.ShowBar(XglGlobalVars.BARNAME_DRAWOBJECT, false);
            this.ShowBar(XglGlobalVars.BARNAME_3D_SHAPES, false);

            txtCoords.Visibility = Debugger.IsAttached ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            txtDrawInfo.Visibility = Debugger.IsAttached ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

            txtCmd2.KeyDown += txtCmd2_KeyDown;
        }

        /// <summary>
        /// CAD mode: the viewer viewports are disabled and the editing buttons and bars are shown.
        /// The files bar appears only under a debugger. The GL control is hidden until
        /// XglCadBox_Load shows it again.
        /// </summary>
        private void CreateCad(Control parent)
        {
            this.CreateSceneModern(parent);

            _params.Cad.Enabled = true;
            _params.Viewer.Enabled = false;

            _scene.ViewPorts[ViewPortNames.Default].Enabled = false;
            _scene.ViewPorts[ViewPortNames.ViewerScreen].Enabled = false;
            _scene.ViewPorts[ViewPortNames.ViewerLegend].Enabled = false;

            _gclCurrent.Visible = false;

            btnRemoveSelected.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            btnSelect.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            btnUnselect.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            btnDistance.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            itmCurrLayer.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

            this._view_mode = ViewMode.Cad;

            this.ShowBar(XglGlobalVars.BARNAME_FILES, Debugger.IsAttached);
            this.ShowBar(XglGlobalVars.BARNAME_DRAWOBJECT, true);
            this.ShowBar(XglGlobalVars.BARNAME_OPERATIONS, true);
            this.ShowBar(XglGlobalVars.BARNAME_XGSLAB_VIEWER, false);
        }

        /// <summary>
        /// Creates the OpenGL context at the control's current size, with 32 bits per pixel, on its
        /// window handle. It then refreshes the scene against the control and stores the handle if
        /// it changed.
        /// </summary>
        private void RestoreOpenGL()
        {
            _gclCurrent.OpenGL.Create(_gclCurrent.OpenGLVersion, _gclCurrent.RenderContextType, _gclCurrent.Width, _gclCurrent.Height, 32, _gclCurrent.Handle);

            if (_scene != null)
            {
                _scene.Refresh(_gclCurrent);

                if (_prevHandle != _gclCurrent.Handle)
                {
                    _prevHandle = _gclCurrent.Handle;
                }
            }
        }

        /// <summary>
        /// Routes every input, paint, resize and handle event of the GL control to this class's
        /// handlers. Calling it a second time on the same control would subscribe every handler
        /// twice.
        /// </summary>
        private void AssignEvents()
        {
            _gclCurrent.OpenGLInitialized += openGLControl1_OpenGLInitialized;
            _gclCurrent.OpenGLDraw += openGLControl1_OpenGLDraw;
            _gclCurrent.KeyDown += openGLControl1_KeyDown;
            _gclCurrent.KeyUp += openGLControl1_KeyUp;
            _gclCurrent.KeyPress += openGLControl1_KeyPress;
            _gclCurrent.Enter += openGLControl1_Enter;
            _gclCurrent.Leave += openGLControl1_Leave;
            _gclCurrent.MouseDown += openGLControl1_MouseDown;
            _gclCurrent.MouseMove += openGLControl1_MouseMove;
            _gclCurrent.MouseUp += openGLControl1_MouseUp;
            _gclCurrent.MouseWheel += openGLControl1_MouseWheel;
            _gclCurrent.DoubleClick += openGLControl1_DoubleClick;
            _gclCurrent.Resize += openGLControl1_Resize;
            _gclCurrent.Paint += openGLControl1_Paint;
            _gclCurrent.HandleDestroyed += GlcCAD_HandleDestroyed;
            _gclCurrent.HandleCreated += GlcCAD_HandleCreated;
        }

        /// <summary>
        /// The views file is placed in the working directory. It is loaded before PopulateViews
        /// fills the combo from the loaded items.
        /// </summary>
        private void InitViews()
        {
            XglGlobalVars.Views.FileStore = Path.Combine(_params.WorkingDir, XglGlobalVars.FILE_VIEWS);
            XglGlobalVars.Views.LoadViews();
            PopulateViews();
        }

        #endregion

        /// <summary>
        /// Keeps visible elements on visible layers whose runtime type is exactly XglLine, so
        /// subclasses of XglLine are excluded.
        /// </summary>
        private List<XglLine> CastToLines(List<XglDrawObject> elements)
        {
            return elements.Where(i => i.Layer.Visible && i.GetType() == typeof(XglLine) && i.Visible).Cast<XglLine>().ToList();
        }

        /// <summary>
        /// Returns without any change when the R-tree is disabled or no lines qualify, so an
        /// existing tree is kept in those cases. Background-layer lines are indexed only when
        /// BackgroundSearch is on. An existing tree is released before it is replaced.
        /// </summary>
        private void RTreeInit()
        {
            if (this._enable_rtree == false)
            {
                return;
            }

            List<XglLine> lst_rtree = CastToLines(this._elements);

            if (!_params.BackgroundSearch)
            {
                lst_rtree = lst_rtree.Where(i => i.Layer.Name != XglGlobalVars.LAYER_BACKGROUND_NAME).ToList();
            }

            if (lst_rtree.Count == 0)
            {
                return;
            }

            if (_rtree != null)
            {
                _rtree.Release();
            }

            _rtree = new XglLibrary.Classes.Rtree.XglRTreeSegments(true);
            _rtree.CreateTree(lst_rtree);

            List<float> p1 = lst_rtree.Where(i => i.IsVertical == false).Select(i => i.Ps.Z).Distinct().ToList();
            List<float> p2 = lst_rtree.Where(i => i.IsVertical == false).Select(i => XglHelper.MiddlePoint(i).Z).Distinct().ToList();
            List<float> p3 = lst_rtree.Where(i => i.IsVertical == false).Select(i => i.Pe.Z).Distinct().ToList();
            List<XglLine> p4 = lst_rtree.Where(i => i.IsVertical == true).ToList();
        }

        /// <summary>
        /// Adds one checked entry for each distinct non-null Tag, then checks every item. The
        /// selection reaches the scene only while the select item is visible.
        /// </summary>
        private void PopulateTagCombo(List<XglObject> mylist)
        {
            IEnumerable<IGrouping<string, XglObject>> list_by_tag = mylist.GroupBy(i => i.Tag);

            cmbSelectLayers.AllowMultiSelect = true;
            cmbSelectLayers.Items.Clear();

            foreach (IGrouping<string, XglObject> key in list_by_tag)
            {
                if (key.Key != null)
                {
                    cmbSelectLayers.Items.Add(key.Key, CheckState.Checked);
                }
            }

            cmbSelectLayers.Items.ToList().ForEach(i => i.CheckState = CheckState.Checked);

            itmSelectLayers.EditValue = cmbSelectLayers.GetCheckedItems();

            if (itmSelectLayers.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
            {
                PassLayersTagToScene();
            }
        }

        /// <summary>
        /// The list always starts with an empty string, followed by each checked tag, and replaces
        /// the scene's EnabledTags as a whole.
        /// </summary>
        private void PassLayersTagToScene()
        {
            List<string> list = new List<string>() { "" };
            foreach (CheckedListBoxItem item in cmbSelectLayers.Items.ToList().Where(i => i.CheckState == CheckState.Checked).ToList())
            {
                list.Add(item.ToString());
            }

            _scene.EnabledTags = list;
        }

        // Scaled into drawing, but not in screen pixels.
        private void SetMarkerSize()
        {
            ViewPortNames vp_name = _view_mode == ViewMode.Cad ? ViewPortNames.CadScreen : ViewPortNames.ViewerScreen;
            XglViewPort vp = _scene.ViewPorts[vp_name];

            // Frustum width divided by scale and by pixel width gives drawing units per pixel,
            // times 10. A frustum 200 wide, scale 2 and a viewport 1000 px wide give 200/2/1000*10
            // = 1.
            _mrk_size = vp.Frustum.Size.Width / _params.Transform.Scale / vp.Width * 10f;
        }


        /// <summary>
        /// Leaves any running command first, then clears the selection.
        /// </summary>
        private void ResetStatus()
        {
            CmdIdle();
            CmdUnselectAll();
        }

        private void PopulateViews()
        {
            cmbViewsEx.Items.Clear();

            int cnt = 0;
            foreach (XglView view in XglGlobalVars.Views.Items)
            {
                // Each view's name serves as both the text and the value, and the third argument
                // is a running index starting at 0. The first view is selected when any exist.
                cmbViewsEx.Items.Add(view.Name, view.Name, cnt++);
            }

            if (XglGlobalVars.Views.Items.Count > 0)
            {
                itmViewsEx.EditValue = XglGlobalVars.Views.Items[0].Name;
            }
        }

        /// <summary>
        /// Returns early with no viewports, no size, missing bounds, or bounds collapsed to the
        /// origin. When AutoSize is on, it sets _params.Size from the extent that must fit the
        /// viewport's aspect ratio.
        /// </summary>
        private void FixFrustumInParams(XglVolumeSize size)
        {
            if (_scene.ViewPorts.Count == 0)
            {
                return;
            }

            if (size == null)
            {
                return;
            }

            if (size.Min == null || size.Max == null)
            {
                return;
            }

            if (size.Min.Equals(size.Max) == true && size.Min.IsZero())
            {
                return;
            }

            XglViewPort vp = _view_mode == ViewMode.Viewer ? _scene.ViewPorts[ViewPortNames.ViewerScreen] : _scene.ViewPorts[ViewPortNames.CadScreen];

            float width = size.Width;
            float height = size.Height;

            float max_value;

            // For a size of 100x20 and aspect 1.5, 5 ≥ 1.5 picks the width, 100. For 40x60, 0.67 <
            // 1.5 gives 60*1.5 = 90. A zero height makes the float ratio infinite, which picks the
            // width; 0/0 is NaN, fails the test, and leads to 0 and the default size.
            if (width / height >= vp.AspectRatio)
            {
                max_value = width;
            }
            else
            {
                max_value = height * vp.AspectRatio;
            }

            float radius;
            XglVertex xgl_gravity_center = size.GetGravityCenter(out radius, SphereRadius.Max);

            if (_params.AutoSize == true)
            {
                if (max_value > 0)
                {
                    _params.Size = GetAutoSize(max_value);
                }
                else
                {
                    _params.Size = XglGlobalVars.DEF_FR_SIZE;
                }
            }
        }

        /// <summary>
        /// Unprojects the viewport centre at depth 0.5 through a scale-only transform and a
        /// truncated half-size (a width of 801 gives 400). The X and Y translation are set to the
        /// difference from the volume's gravity center, and Z is left unchanged.
        /// </summary>
        private void Centralize(XglVolumeSize size)
        {
            XglViewPort vp = _view_mode == ViewMode.Viewer ? _scene.ViewPorts[ViewPortNames.ViewerScreen] : _scene.ViewPorts[ViewPortNames.CadScreen];

            float radius;
            XglVertex xgl_gravity_center = size.GetGravityCenter(out radius, SphereRadius.Max);
            mat4 mtx_transf = XglHelper.GetTranformationMtx(new vec3(0f), new vec3(0f, 0f, 0f), new vec3(_params.Transform.Scale));

            int x_mid = (int)vp.Width / 2;
            int y_mid = (int)vp.Height / 2;

            vec3 world_gravity_center = XglHelper.GetWorldCoords(new vec3(x_mid, y_mid, 0.5f), mtx_transf, vp.ProjectionMtx, vp.GetVPVector());
            vec3 diff = world_gravity_center - xgl_gravity_center.Vec3();
            _params.Transform.T.X = diff.x;
            _params.Transform.T.Y = diff.y;
        }

    }
}
