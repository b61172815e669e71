/*
 * Implements the drawing control's edit commands and its set-up. Commands work on the shared
 * _elements list, picking objects by selection and exact runtime type, and log each change in
 * _history with a HH:mm:ss time stamp before raising OnChangeLines or OnChangeSolid and
 * repainting. Commands that need more mouse input only register an edit mode in _modes and leave
 * the rest of the work to later calls. The constructors call InitializeComponent and then, in the
 * second one, InitializeBox, which fills the parameter editors and builds the CAD or viewer
 * layout. InitFrustumAndGeometries needs a live OpenGL scene: it returns when there is no current
 * control and throws when that control has no OpenGL context. LoadCadElements, and
 * LoadViewerElements when centring on the gravity centre, call it before the history is created or
 * pointed back at the element list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SharpGL;
using GlmNet;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

using DevExpress.XtraEditors.Repository;
using XglLibrary;
using XglLibrary.Classes;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Classes.Format;
using XglLibrary.Classes.General;
using XglLibrary.Classes.General.Parameters;
using XglLibrary.Forms;
using SharpGL.SceneGraph;
using XglLibrary.Classes.Scenes;
using System.Resources;
using System.Drawing.Design;
using System.Xml.Linq;
using DevExpress.XtraGrid.Columns;
using System.Windows;
using XglLibrary.Controls;
using XglLibrary.Properties;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics.Eventing.Reader;




namespace XglLibrary.Controls
{
    public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl
    {
        #region View menu

        /// <summary>
        /// Commands the delete3 d.
        /// </summary>
        private void Cmd3DDelete()
        {
            // Viewer mode is read-only, so the command does nothing there.
            if (_view_mode == ViewMode.Viewer)
                return;

            //Hide all menus
            HideMenus();

            // GetType() equality matches XglShape3D exactly, so objects of derived types are left
            // out of the pick list.
            List<XglShape3D> shapes = _elements.Where(i => i.GetType() == typeof(XglShape3D)).Cast<XglShape3D>().ToList();

            // With no 3D shapes no dialog opens, and the first shape is offered as the initial
            // pick.
            if (shapes.Count >= 1)
            {
                var frm = new XglSelect3DForm("Delete Shape", shapes, shapes[0]);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    var hora = DateTime.Now.ToString("HH:mm:ss");
                    // The removal is logged before the shape leaves _elements, and listeners hear
                    // of it only after both steps.
                    _history.Append(frm.Shape, ObjectOperations.Removed, hora);
                    _elements.Remove(frm.Shape);

                    OnChangeSolid?.Invoke(this, frm.Shape, ObjectOperations.Removed);

                    ForceRepaint(true);
                }
            }
        }

        /// <summary>
        /// Commands the 3D move.
        /// </summary>
        private void Cmd3DMove()
        {
            if (_view_mode == ViewMode.Viewer)
                return;

            // Move mode is entered only when at least one exact XglShape3D is selected. The shape
            // itself is relocated later by Cmd3DNewLocation.
            List<XglShape3D> shapes = _elements.Where(i => i.GetType() == typeof(XglShape3D)).Cast<XglShape3D>().ToList();
            if (shapes.Any(i => i.Selected))
            {
                _modes.Append(EditMode.Move3DShape, EditPhase.Idle);
            }

            //Hide all menus
            HideMenus();
        }

        /// <summary>
        /// Commands the 3D location.
        /// </summary>
        /// <param name="location">The location.</param>
        private void Cmd3DNewLocation(XglPoint3D location)
        {
            // Only the first selected exact XglShape3D is moved. With none selected the call
            // returns and no state changes.
            XglShape3D shape = (XglShape3D)_elements.FirstOrDefault(i => i.GetType() == typeof(XglShape3D) && i.Selected);
            if (shape == null)
                return;

            shape.Properties.Location = location;
            // The shape's geometry is regenerated for the CAD viewport so that it reflects the new
            // location.
            shape.Generate(ViewPortNames.CadScreen, true);

            // The drawing height goes back to 0 after the move, and listeners are then told that
            // the parameters changed.
            _params.Zdraw = 0;

            OnUpdateParams?.Invoke(this, EventArgs.Empty);

            // Info values, temporary objects and every edit mode are cleared, which ends the
            // Move3DShape mode entered by Cmd3DMove.
            _vars.ClearInfos();
            _temporary.Clear();
            _modes.Clear();

            OnChangeSolid?.Invoke(this, shape, ObjectOperations.Modified);

            Cursor = Cursors.Default;
            ForceRepaint(true);
        }

        /// <summary>
        /// Assigns the layer and 'Z' from selected line.
        /// </summary>
        private void CmdAssignLayerAndZ()
        {
            if (_view_mode == ViewMode.Viewer)
                return;

            // Menus are hidden and hover is re-enabled even when the command ends with the warning
            // below.
            HideMenus();
            EnableHover(true);

            // The first selected exact XglLine supplies the values. If there is none, a warning
            // shows and the parameters stay as they were.
            if (!_elements.Any(i => i.Selected && i.GetType() == typeof(XglLine)))
            {
                XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_02"]);
                return;
            }

            XglLine line = (XglLine)_elements.FirstOrDefault(i => i.Selected && i.GetType() == typeof(XglLine));

            _params.Layer = line.Layer;
            // Zdraw comes from the line's Ps point only. For example, a line whose Ps has Z 5 sets
            // Zdraw to 5, whatever the Z of its Pe.
            _params.Zdraw = line.Ps.Z;

            // The layer editor in the bar is set to show the new current layer name.
            itmCurrLayer.EditValue = _params.Layer.Name;

            OnUpdateParams?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Commands the copy and paste selected.
        /// </summary>
        private void CmdCopyAndPasteSelected()
        {
            HideMenus();
            // The wait cursor is put back to the default on both the empty path and the normal
            // path.
            Cursor = Cursors.WaitCursor;

            var hora = DateTime.Now.ToString("HH:mm:ss");

            // Only selected exact XglLine objects are copied, which makes the XglLine cast in the
            // loop below hold.
            List<XglDrawObject> elements = _elements.Where(i => i.Selected && i.GetType() == typeof(XglLine)).ToList();

            if (elements.Count == 0)
            {
                Cursor = Cursors.Default;
                XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_02"]);
                return;
            }
            else
            {
                // Maps each source group ID to the group ID given to its copies, so the copies of
                // one group stay together in a fresh group. For example, sources in groups 3 and 7
                // with _group_counter at 10 give copies in groups 10 and 11.
                Dictionary<int, int> groups = new Dictionary<int, int>();
                // SelToMove is emptied and then filled with the copies alone, so the MoveCopied
                // mode set below works on them.
                _vars.SelToMove.Clear();

                // New IDs continue after the highest existing ID. For example, with IDs up to 40
                // and three selected lines, the copies get 41, 42 and 43.
                int id = _elements.Count > 0 ? _elements.Max(i => i.ID) + 1 : 1;

                foreach (XglLine element in elements)
                {
                    XglLine cloned = element.CloneEx();
                    cloned.ID = id++;
                    // The copy's ParentID points at the source line's SourceID.
                    cloned.ParentID = element.SourceID;
                    cloned.Selected = true;
                    cloned.Layer = element.Layer;
                    cloned.CloneVertex(element.Ps, element.Pe);
                    // The source is deselected, so only the copies remain selected.
                    element.Selected = false;

                    // GroupId 0 marks an ungrouped line (CmdGroupSelection writes 0 to ungroup).
                    // Copies of such lines get no new group here.
                    if (element.GroupId > 0)
                    {
                        int groupId = 0;

                        if (groups.ContainsKey(element.GroupId))
                        {
                            groupId = groups[element.GroupId];
                        }
                        else
                        {
                            // The post-increment makes the current counter value the new group ID
                            // and moves the counter on for the next group.
                            groups.Add(element.GroupId, _group_counter++);
                            groupId = groups[element.GroupId];
                        }

                        cloned.GroupId = groupId;
                        // GroupOrder is kept, so the copies keep the order they had inside their
                        // group.
                        cloned.GroupOrder = element.GroupOrder;
                    }

                    _elements.Add(cloned);
                    _vars.SelToMove.Add(cloned);
                    _history.Append(cloned, ObjectOperations.Added, hora);
                }

                EnableHover(true);
            }

            Cursor = Cursors.Default;

            // Line selection mode is replaced by moving the copies.
            _modes.Append(EditMode.MoveCopied, EditPhase.Idle);
            _modes.Remove(EditMode.LinesSelection);
        }

        /// <summary>
        /// Commands the delete selected.
        /// </summary>
        private void CmdDeleteSelected()
        {
            HideMenus();

            var hora = DateTime.Now.ToString("HH:mm:ss");

            // Only selected exact XglLine objects are deleted, and an empty selection just shows a
            // warning.
            List<XglDrawObject> elements = _elements.Where(i => i.Selected && i.GetType() == typeof(XglLine)).ToList();

            if (elements.Count == 0)
            {
                XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_02"]);
                return;
            }
            else
            {
                foreach (XglDrawObject element in elements)
                {
                    _history.Append(element, ObjectOperations.Removed, hora);
                    _elements.Remove(element);
                }

                // Listeners get every removed line in one call, after all of them have left
                // _elements.
                OnChangeLines?.Invoke(this, elements, ObjectOperations.Removed);

                // RTreeInit runs again after the element list changes, as in the other commands
                // that add or remove lines.
                RTreeInit();
                ForceRepaint(true);
            }
        }

        /// <summary>
        /// Commands the distance.
        /// </summary>
        private void CmdDistance()
        {
            if (_view_mode == ViewMode.Viewer)
                return;


            // Distance mode replaces any edit modes that are active.
            _modes.ClearAndAppend(EditMode.Distance);
        }

        /// <summary>
        /// Commands the stop rotate.
        /// </summary>
        private void CmdStopRotate()
        {
            // All three rotation check boxes are cleared together, and hover is turned back on.
            chkRotateX.Checked = false;
            chkRotateY.Checked = false;
            chkRotateZ.Checked = false;
            EnableHover(true);
        }

        /// <summary>
        /// Commands the create mesh.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CmdCreateMesh(object sender, EventArgs e)
        {
            // The handler expects the mesh form as sender. The cast throws InvalidCastException
            // for any other sender.
            XglEditMeshForm frm = (XglEditMeshForm)sender;
            var hora = DateTime.Now.ToString("HH:mm:ss");

            XglVertex start = new XglVertex(frm.X, frm.Y, frm.Z);

            // The counter is raised before use, so every line of the new mesh shares one fresh
            // group ID; it is raised again after, so the next group gets its own.
            _group_counter++;

            // The form angle goes through XglHelper.Rad before CreateMesh builds the grid of lines
            // from the start vertex.
            List<XglLine> list = XglHelper.CreateMesh(start, XglHelper.Rad(frm.Angle), frm.Columns, frm.ColumnsDist, frm.Rows, frm.RowsDist);

            List<XglDrawObject> elements = new List<XglDrawObject>();

            foreach (XglLine line in list)
            {
                // Every mesh line gets the current layer through CloneEx and the group ID raised
                // just above.
                line.Layer = _params.Layer.CloneEx();
                line.GroupId = _group_counter;
                elements.Add(line);
            }
            _group_counter++;

            // Listeners are told about the new lines before the lines join _elements, whereas
            // deletion notifies after removal.
            OnChangeLines?.Invoke(this, elements, ObjectOperations.Added);

            foreach (XglDrawObject element in elements)
            {
                _elements.Add(element);
                _history.Append(element, ObjectOperations.Added, hora);
            }

            RTreeInit();
            ForceRepaint(true);
        }

        /// <summary>
        /// Commands the create array.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CmdCreateArray(object sender, EventArgs e)
        {
            HideMenus();

            var hora = DateTime.Now.ToString("HH:mm:ss");

            XglEditArrayForm frm = (XglEditArrayForm)sender;
            // Selected exact XglLines are passed to CreateArray, and the counter goes by ref, so
            // the group IDs it hands out advance the shared counter.
            List<XglLine> list = XglHelper.CreateArray(_elements.Where(i => i.Selected && i.GetType() == typeof(XglLine)).Cast<XglLine>().ToList(), XglHelper.Rad(frm.Angle), frm.Columns, frm.ColumnsDist, frm.Rows, frm.RowsDist, frm.Layers, frm.LayerDist, ref _group_counter);
            // New IDs start after the highest existing ID. When _elements is empty, id stays 0 and
            // the first new line gets ID 0.
            int id = 0;

            if (_elements.Count > 0)
            {
                id = _elements.Count > 0 ? _elements.Max(i => i.ID) + 1 : 1;
            }


            List<XglDrawObject> elements = new List<XglDrawObject>();

            foreach (XglLine element in list)
            {
                element.ID = id++;
                // Each line's layer is replaced by the result of CloneEx on that same layer.
                element.Layer = element.Layer.CloneEx();
                elements.Add(element);
            }

            OnChangeLines?.Invoke(this, elements, ObjectOperations.Added);

            foreach (XglDrawObject element in elements)
            {
                _elements.Add(element);
                _history.Append(element, ObjectOperations.Added, hora);
            }

            // The last element stores the next free ID as the counter. Nothing is stored when
            // the list is still empty, that is, when the array produced no lines from an empty
            // drawing.
            if (_elements.Count > 0)
                _elements[_elements.Count - 1].SetCounter(id);

            RTreeInit();
            ForceRepaint(true);
            
            
        }

        /// <summary>
        /// Commands the reverse line ends.
        /// </summary>
        private void CmdReverseLineEnds()
        {
            HideMenus();
            // All selected objects are taken, and the as-cast below skips any that are not
            // XglLine.
            List<XglDrawObject> elements = _elements.Where(i => i.Selected).ToList();

            var hora = DateTime.Now.ToString("HH:mm:ss");

            foreach (XglDrawObject element in elements)
            {
                XglLine line = element as XglLine;

                if (line != null)
                {
                    // Each line is reversed through ReverseLine, with the time stamp shared by the
                    // whole batch.
                    ReverseLine(line, hora);
                }
            }
            ForceRepaint(true);
        }

        /// <summary>
        /// Splits the half lines.
        /// </summary>
        public void CmdSplitHalfLines()
        {
            // Works like CmdReverseLineEnds, but calls SplitLine for each selected line and leaves
            // the menus as they are.
            List<XglDrawObject> elements = _elements.Where(i => i.Selected).ToList();

            var hora = DateTime.Now.ToString("HH:mm:ss");

            foreach (XglDrawObject element in elements)
            {
                XglLine line = element as XglLine;

                if (line != null)
                {
                    SplitLine(line, hora);
                }
            }
            ForceRepaint(true);
        }

        /// <summary>
        /// Commands the group selection.
        /// </summary>
        /// <param name="apply_group"></param>
        private void CmdGroupSelection(bool apply_group = true)
        {
            List<XglDrawObject> elements = _elements.Where(i => i.Selected).ToList();

            // With nothing selected the method returns before any event or repaint.
            if (elements.Count == 0)
                return;

            int groupId = 0;

            // With apply_group true, every selected line gets one new group ID. For example, with
            // the counter at 5 the lines get 5 and the counter becomes 6. With false, GroupId 0
            // removes their grouping.
            if (apply_group)
                groupId = _group_counter++;

            foreach (XglDrawObject element in elements)
            {
                XglLine line = element as XglLine;

                if (line != null)
                {
                    line.GroupId = groupId;
                }
            }

            // The event carries every selected object, including the objects that are not lines
            // and were left unchanged.
            OnChangeLines?.Invoke(this, elements, ObjectOperations.Modified);

            ForceRepaint(true);
        }

        /// <summary>
        /// Commands the extend.
        /// </summary>
        private void CmdExtend()
        {
            // The command works in two steps. The first call, with one object selected, enters
            // ExtendSelection and stores that object's ID. A later call while the mode is in
            // Phase1 moves it to Phase2 and finishes through MouseExtendSelection.
            if (_modes.Exists(EditMode.ExtendSelection))
            {
                if (_modes.Items[EditMode.ExtendSelection] == EditPhase.Phase1)
                {
                    _modes.Update(EditMode.ExtendSelection, EditPhase.Phase2);

                    var item = _modes.Get(EditMode.ExtendSelection);

                    // A mouse-up is simulated with the current mode entry, so MouseExtendSelection
                    // runs as if a button had been released.
                    XglMouseDrawingParams mouseParams = new XglMouseDrawingParams { MButton = MouseButtonType.Up, Mode = item };

                    MouseExtendSelection(mouseParams);
                }
            }
            else if (_modes.Idle || _modes.Exists(EditMode.LinesSelection))
            {
                List<XglDrawObject> elements = _elements.Where(i => i.Selected).ToList();

                // Exactly one selected object is required. Any other count, zero included, shows a
                // warning and starts nothing.
                if (elements.Count() != 1)
                {
                    XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_09"]);
                    return;
                }

                _modes.ClearAndAppend(EditMode.ExtendSelection);

                _vars.ClearInfos();
                // The info values are cleared first, so the selected object's ID is the only
                // LineID stored for the extend step.
                _vars.AddInfos(DrawingInfo.LineID, elements[0].ID);
            }
        }
        #endregion

        #region Variáveis

        private nint _prevHandle = IntPtr.Zero;
        private List<MenuMaps> _activated_menu = new List<MenuMaps>();
        private XglModesCollection _modes = new XglModesCollection();
        private XglLibrary.Classes.ArcBall.XglArcBall _arc_ball = new XglLibrary.Classes.ArcBall.XglArcBall();
        private XglDrawBoxParameters _params = new XglDrawBoxParameters();
        private float _distance_threshold = 0.5f;
        private bool _first_draw = true;
        private bool _prev_refresh_geometries = true;
        private bool _force_paint = true;
        private string _last_view_name = XglGlobalVars.DEFAULT_VIEW;

        private XglMousePosition _mouse = new XglMousePosition();

        /// <summary>
        /// The main element list, handed by ref to the history so that both work on the same list.
        /// </summary>
        private List<XglDrawObject> _elements = new List<XglDrawObject>();
        private List<XglObject> _temporary = new List<XglObject>();
        /// <summary>
        /// The markers are a public property despite the field-style name, and start as an empty
        /// list.
        /// </summary>
        public List<XglObject> _markers { get; set; } = new List<XglObject>();
        private bool _hover_enabled = true;
        private List<XglObject> _background = new List<XglObject>();
        private bool _enable_rtree = true;


        /// <summary>
        /// Holds the info values and the SelToMove list shared by the commands above.
        /// </summary>
        XglDrawingVariables _vars = new XglDrawingVariables();

        XglInputCmd txtCmd = new XglInputCmd();
        #endregion


        #region Constructor and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public XglDrawBox()
        {
            InitializeComponent();
            // The parameterless constructor skips InitializeBox, so a caller must set the control
            // up later through InitializeBox.
            HideInputBox();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="viewMode">The view mode.</param>
        /// <param name="backColor">Color of the back.</param>
        public XglDrawBox(ViewMode viewMode, Color backColor)
        {
            InitializeComponent();
            // _view_mode is set before InitializeBox runs, because InitializeBox reads it at its
            // end for barShowView.
            _view_mode = viewMode;
            InitializeBox(viewMode, backColor);
            HideInputBox();
        }

        /// <summary>
        /// Does the key down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        public void DoKeyDown(object sender, KeyEventArgs e)
        {
            // Forwards keys from outside to the OpenGL control's own key handler.
            openGLControl1_KeyDown(sender, e);
        }

        /// <summary>
        /// Initializes the box.
        /// </summary>
        /// <param name="viewMode">The view mode.</param>
        public void InitializeBox(ViewMode viewMode, Color? backColor)
        {
            // ViewMode.Null skips all set-up, the language refresh included.
            if (viewMode == ViewMode.Null) return;

            RefreshLanguage();

            // Without a colour, the background becomes black and the font light gray. With a
            // colour, only the background changes and the font colour keeps its current value.
            if (!backColor.HasValue)
            {
                _params.BackColor = Color.Black;
                _params.FontColor = Color.LightGray;
            }
            else
            {
                _params.BackColor = (Color)backColor;
            }
            
            // The bar editors are loaded with the current parameter values.
            itmBackColor.EditValue = _params.BackColor;
            itmFontColor.EditValue = _params.FontColor;
            itmFrameRate.EditValue = _params.FrameRate;
            itmFontSize.EditValue = _params.FontSize;
            itmAreaColor.EditValue = _params.Viewer.AreaColor;

            // Only Cad and Viewer build a layout. Any other mode builds none.
            switch (viewMode)
            {
                case ViewMode.Cad:
                    CreateCad(this);
                    break;
                case ViewMode.Viewer:
                    CreateViewer(this);
                    break;
            }

            // From here on, changes to the parameters reach OnEventParamChanged.
            if (_params != null)
                _params.PropertyChanged += OnEventParamChanged;

            XglGlobalVars.Initialize();

            // Every bar's offset is reset to 0.
            foreach (Bar item in barManager1.Bars)
            {
                item.Offset = 0;
            }

            barShowView.Checked = _view_mode == ViewMode.Cad;
        }

        /// <summary>
        /// Initializes the unit.
        /// </summary>
        public void InitUnit()
        {
            if (_params.Units == XglUnitsStandard.Metric)
            {
                // The caption joins localized strings, stripping "CAD", spaces and hyphens from
                // the first one, and shows [m] for metric units. Units that are neither metric nor
                // imperial leave the caption unchanged.
                txtUnitInfo.Caption = _params.Lang.RetString("ImportForm.lblScale2.Text").Replace("CAD", "").Replace(" ", "").Replace("-", "") + ": " + _params.Lang.RetString("ID_MSG_0186") + " [m], " + _params.Lang.RetString("ID_LBL_0552") + " [deg]";
            }
            else if (_params.Units == XglUnitsStandard.Imperial)
            {
                // Same caption as the metric branch, with [ft] instead of [m].
                txtUnitInfo.Caption = _params.Lang.RetString("ImportForm.lblScale2.Text").Replace("CAD", "").Replace(" ", "").Replace("-", "") + ": " + _params.Lang.RetString("ID_MSG_0186") + " [ft], " + _params.Lang.RetString("ID_LBL_0552") + " [deg]";
            }
        }

        /// <summary>
        /// Initializes the views.
        /// </summary>
        public void InitializeViews()
        {
            // The global view list is built in the current language before the control's views are
            // set up.
            XglGlobalVars.InitializeViews(_params.Lang);
            InitViews();
        }

        /// <summary>
        /// Initializes the frustum.
        /// </summary>
        public void InitFrustumAndGeometries(XglVolumeSize size)
        {
            // With no current OpenGL control the call does nothing, but a control without an
            // OpenGL context throws.
            if (_gclCurrent == null)
                return;

            if (_gclCurrent.OpenGL == null)
            {
                throw new Exception("Scene not defined!");
            }

            // The frustum is fitted to the given size, and the X and Y translation is zeroed
            // before centring on the volume.
            FixFrustumInParams(size);

            _params.Transform.T.X = 0;
            _params.Transform.T.Y = 0;

            Centralize(size);
            InitViews();
            InitAxes();

            LoadTextures();

            InitNearDistance();

            // On first use a history is created over _elements. Otherwise the existing history is
            // pointed back at the list through RestoreItems.
            if (_history == null)
                _history = new XglHistory(ref _elements);
            else
                _history.RestoreItems(ref _elements);

            if (_view_mode == ViewMode.Cad)
            {
                // History events are attached only in CAD mode. They are detached first on every
                // call, so repeated calls keep a single handler each.
                _history.OnRemoveItem -= RemovedHistoryItem;
                _history.OnAddItem -= AddedHistoryItem;
                _history.OnUpdateItem -= UpdateHistoryItem;
                _history.OnUpdate -= ChangeHistory;
                _history.OnRemoveItem += RemovedHistoryItem;
                _history.OnAddItem += AddedHistoryItem;
                _history.OnUpdateItem += UpdateHistoryItem;
                _history.OnUpdate += ChangeHistory;
            }

            // The control is invalidated for a redraw, and then listeners are told that the
            // parameters changed.
            _gclCurrent.Invalidate();

            OnUpdateParams?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reloads the CAD elements into List.
        /// </summary>
        /// 
        /// <param name="cadvars">The cadvars.</param>
        public void LoadCadElements(XglCadVariables cadvars)
        {
            if (_gclCurrent == null)
                return;

            if (_gclCurrent.OpenGL == null)
            {
                throw new Exception("Scene not defined!");
            }

            // The volume of all incoming objects is measured first and used to set up the frustum.
            XglHelper.GetMaxMin(cadvars.Objects, out XglVolumeSize size);

            InitFrustumAndGeometries(size);

            // Layers, electrodes and libraries are replaced only when given. A null part leaves
            // what was already loaded.
            if (cadvars.Layers != null)
            {
                PopulateLayers(cadvars.Layers);
            }

            if (cadvars.Electrodes != null)
            {
                ElectrodeConverter.Electrodes = cadvars.Electrodes;
            }

            if (cadvars.Libraries != null)
            {
                LibraryConverter.Libraries = cadvars.Libraries;
            }

            // The history is pointed at the list again after the objects are assigned to
            // _elements.
            AssignDrawElements(cadvars.Objects);

            if (_history == null)
                _history = new XglHistory(ref _elements);
            else
                _history.RestoreItems(ref _elements);

            _gclCurrent.Invalidate();
            RefreshGrid(true);
        }

        /// <summary>
        /// Reloads the viewer elements.
        /// </summary>
        /// <param name="mylist">The mylist.</param>
        public void LoadViewerElements(List<XglObject> mylist, XglBackgroundParameters parameters, out XglVertex center)
        {
            // center stays a new XglVertex when the list is null or empty, or when
            // MoveCenterOfGravity is false.
            center = new XglVertex();
            XglVolumeSize size = null;

            if (mylist == null) return;
            if (mylist.Count == 0) return;

            // The background now refers to the caller's list itself.
            _background.Clear();
            _background = mylist;

            PopulateTagCombo(mylist);

            // Rotation about the origin is used exactly when the model is not moved to its centre
            // of gravity.
            _params.OriginRotation = !parameters.MoveCenterOfGravity;

            // The language manager is recreated from the same assembly, culture and resource
            // prefix.
            _params.Lang = new XglLanguageManager(_params.Lang.Assembly, _params.Lang.Culture, _params.Lang.ResPrefix);

            if (parameters.MoveCenterOfGravity)
            {
                // Only the first object's vertices give the size and centre. The Count check is
                // always true here, since empty lists returned above.
                size = (mylist.Count > 0) ? XglHelper.GetVolumeSize(mylist[0].Vertices) : new XglVolumeSize();
                center = size.GetGravityCenter(out _, SphereRadius.Max);

                // The frustum is set up only when the first object has vertices.
                if (mylist[0].Vertices.Count > 0)
                {
                    InitFrustumAndGeometries(size);
                }

                // When previous parameters exist and painting is forced, translation, rotation and
                // scale come back from _prev_params. The last view is then matched by name with
                // Contains and reapplied.
                if (_prev_params != null && _force_paint)
                {
                    _params.Transform.T.X = _prev_params.Transform.T.X;
                    _params.Transform.T.Y = _prev_params.Transform.T.Y;
                    _params.Transform.R.X = _prev_params.Transform.R.X;
                    _params.Transform.R.Y = _prev_params.Transform.R.Y;
                    _params.Transform.R.Z = _prev_params.Transform.R.Z;
                    _params.Transform.Scale = _prev_params.Transform.Scale;

                    string viewName = _last_view_name;

                    var view = XglGlobalVars.Views.Items.FirstOrDefault(i => i.Name.Contains(viewName));

                    if (view != null)
                    {
                        _scene?.SetViewPortProjectionTranslate(_gclCurrent.OpenGL, _params, _scene.ViewPorts[ViewPortNames.ViewerScreen]);
                        itmViewsEx.EditValue = view.Name;
                        SetView(view.Name);
                    }
                }
                else if (_force_paint)
                {
                    // With no previous parameters, the viewports are set up anew and the default
                    // view is applied.
                    var view = XglGlobalVars.Views.Items.FirstOrDefault(i => i.Name.Contains(XglGlobalVars.DEFAULT_VIEW));

                    if (view != null)
                    {
                        _scene?.InitViewPorts(_params);
                        _scene?.SetViewPortProjectionTranslate(_gclCurrent.OpenGL, _params, _scene.ViewPorts[ViewPortNames.ViewerScreen]);
                        itmViewsEx.EditValue = view.Name;
                        SetView(view.Name);
                    }
                }
            }


            // The scene receives the background objects whenever one exists, including when the
            // centre was not moved.
            if (_scene != null)
                _scene.Initialize(_background, _params, XglDestBuffer.Static);
        }
        #endregion

    }
}
