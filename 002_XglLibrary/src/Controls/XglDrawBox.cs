/*
 * Holds the toolbar and menu fields, the view and edit state, and the command handlers of an
 * OpenGL drawing control built on a DevExpress user control. Most commands switch the edit state
 * through _modes, where ClearAndAppend replaces every active mode with one and Append stacks a
 * mode on the current ones. Undo and redo detach line handlers and history events around the
 * history call, then repaint and rebuild the R-tree so the spatial index matches the restored
 * geometry. Zoom commands change the scale in _params.Transform and shift the X/Y translation so
 * the point under the mouse at the start of a zoom sequence stays in place. That anchor is kept in
 * _mouse.Zoom and captured only while its Initialized flag is false. View commands edit the global
 * view list and save it to a file in the working directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using GlmNet;
using SharpGL;
using XglLibrary.Classes;
using XglLibrary.Classes.General;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Classes.Rtree;
using XglLibrary.Classes.Scenes;

namespace XglLibrary.Controls
{
    public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components;
        private System.Windows.Forms.Timer timer1;
        private BarManager barManager1;
        private Bar barMenu;
        private Bar barStatus;
        private BarStaticItem txtStatus;
        private BarStaticItem txtPhase;
        private BarStaticItem txtView;
        private BarStaticItem txtCoords;
        private BarStaticItem txtInfo;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem btnLoad;
        private BarButtonItem btnSave;
        private BarButtonItem btnDrawLine;
        private BarButtonItem btnLineLink;
        private BarButtonItem btnLinegroup;
        private BarButtonItem btnCircle;
        private BarButtonItem btnRectangle;
        private BarButtonItem btnYx;
        private BarButtonItem btnZx;
        private BarButtonItem btnZoomPlus;
        private BarButtonItem btnZoomMinus;
        private BarButtonItem btnRotate;
        private BarButtonItem btnMove;
        private BarButtonItem btnUndo;
        private BarButtonItem btnRemoveSelected;
        private BarToggleSwitchItem btnShowGrid;
        private BarButtonItem btnExtendGrid;
        private BarStaticItem mnuDelete2;
        private BarStaticItem mnuModify2;
        private PopupMenu mnuSelection;
        private Bar barFiles;
        private BarButtonItem btnZoom100;
        private RepositoryItemComboBox cmbViews;
        private BarButtonItem btnSelect;
        private BarButtonItem btnUnselect;
        private BarSubItem barSubItem1;
        private BarStaticItem mnuMove2;
        private BarSubItem mnuDelete;
        private BarSubItem mnuEdit;
        private BarSubItem mnuMove;
        private BarEditItem itmCurrLayer;
        private RepositoryItemLookUpEdit cmbLayer;
        private BarStaticItem txtDrawInfo;
        private BarSubItem mnuCopy;
        private BarButtonItem btnDistance;
        private BarSubItem mnuCreateMesh;
        private PopupMenu mnuShape3D;
        private BarButtonItem btnIdle;
        private Bar barViewer;
        private BarButtonItem barButtonItem2;
        private BarCheckItem chkRotateY;
        private BarCheckItem chkRotateX;
        private BarCheckItem chkRotateZ;
        private BarButtonItem btnAddView;
        private BarButtonItem btnDelView;
        private BarToggleSwitchItem barShowView;
        private BarButtonItem btnCaptureImage;
        private BarButtonItem btnZy;
        private Bar barAppearance;
        private BarEditItem itmBackColor;
        private RepositoryItemColorPickEdit cmbBackcolor;
        private Bar barXGSLabViewer;
        private BarEditItem itmZNormPerc;
        private RepositoryItemSpinEdit spinVerticalRange;
        private BarEditItem itmShowMesh;
        private RepositoryItemCheckEdit chkShowMesh;
        private BarEditItem itmShowGradation;
        private RepositoryItemCheckEdit chkGradation;
        private BarEditItem itmResolution;
        private RepositoryItemComboBox cmbResolution;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarEditItem itmShowAxes;
        private RepositoryItemCheckEdit chkShowAxes;
        private BarEditItem itmShowAreaCalc;
        private RepositoryItemCheckEdit chkShowAreaCalc;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private BarButtonItem mnuOffeset;
        private BarEditItem itmViewsEx;
        private RepositoryItemImageComboBox cmbViewsEx;
        private ImageCollection imageCollection1;
        private BarEditItem itmFontColor;
        private RepositoryItemColorEdit cmbFontColor;
        private BarEditItem itmShowPlant;
        private RepositoryItemCheckEdit chkShowPlant;
        private BarEditItem itmShowBackground;
        private RepositoryItemCheckEdit chkShowBackground;
        private BarCheckItem barCheckItem1;
        private ToolTipController toolTipController1;
        private BarEditItem itmFrameRate;
        private RepositoryItemTextEdit txtFrameRate;
        private BarSubItem mnuLineSplit;
        private BarSubItem mnuReverseVertex;
        private BarSubItem mnuScaleFigure;
        private BarSubItem mnuRotateFigure;
        private BarSubItem mnuMoveLineAnchored;
        private BarButtonItem btnRedo;
        private BarSubItem mnuJoinVertex;
        private BarButtonItem btnZoomRegion;
        private RepositoryItemCheckedComboBoxEdit cmbLayerEx;
        private BarSubItem mnuSplitIntersection;
        private BarButtonItem btnRod;
        private BarSubItem mnuChamfer;
        private BarSubItem mnuOffset;
        private BarEditItem itmShowLighting;
        private RepositoryItemCheckEdit chkShowLighting;
        private BarEditItem barEditItem1;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private Bar bar3DShapes;
        private BarButtonItem btn3DShape;
        private BarEditItem itmShowSolid3D;
        private RepositoryItemCheckEdit chkSolid3D;
        private Bar barCommands;
        private BarEditItem itmCommands;
        private RepositoryItemTextEdit txtCmd2;
        private BarSubItem mnuCreateShape3D;
        private BarButtonItem btn3DShapeEdit;
        private BarSubItem mnuEditShape3D;
        private BarButtonItem btn3DShapeDelete;
        private BarSubItem mnuDeleteShape3D;
        private BarEditItem itmSelectLayers;
        private RepositoryItemCheckedComboBoxEdit cmbSelectLayers;
        private BarButtonItem btn3DShapeMove;
        private BarButtonItem barButtonItem1;
        private BarSubItem mnuMoveShape3D;
        private BarEditItem itmAreaCalcTrasparency;
        private RepositoryItemTextEdit txtAreaCalcTrasparency;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private BarSubItem mnuAssignLyAndZ;
        private BarSubItem mnuEditPhysical;
        private BarStaticItem txtCmdHint;
        private BarButtonItem btnRegen;
        private BarButtonItem btnArc;
        private BarEditItem itmAreaColor;
        private RepositoryItemColorPickEdit cmbAreaColor;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private BarButtonItem itmLightsSettings;
        private BarSubItem barSubItem2;
        private BarSubItem mnuCutIntersection;
        private BarStaticItem txtNotification;
        private ImageCollection imageCollection2;
        private PopupMenu mnuDrawing;
        private BarEditItem itmFontSize;
        private RepositoryItemTextEdit txtFontSize;
        private RepositoryItemTextEdit repositoryItemTextEdit6;
        private BarSubItem mnuFillet;
        private BarSubItem mnuArray;
        private System.Windows.Forms.ToolTip BaseToolTip;
        private BarButtonItem mnuUngroupLines;
        private BarButtonItem mnuGroupLines;
        private BarButtonItem mnuExtend;
        private BarStaticItem txtUnitInfo;
        private OpenGLControl _gclCurrent;

        private Planes _applyRotation = Planes.XYt;
        private XglDrawBoxParameters _prev_params = null;

        private Point _init_drag_pos = Point.Empty;
        /// <summary>
        /// Group number handed to shapes. The circle, arc, rectangle and polyline commands
        /// increment it only when their draw mode is still active after the input box returns; the
        /// line and rod commands leave it unchanged.
        /// </summary>
        private int _group_counter = 1;
        private int _group_order = 1;
        private bool _drawHV = false;
        private float _mrk_size = 4.0f;

        private XglAxes _axes;
        private XglGrid _grid;
        private XglCursor _cursor;
        private XglHistory _history;
        private XglSceneModern _scene;
        private XglRTreeSegments    _rtree;

        /// <summary>
        /// Public callbacks raised by the control. OnUpdateParams is raised after zoom extents and
        /// when an auto-rotation check is turned off, so listeners can read the changed _params.
        /// </summary>
        public EventButtonFeedback OnDrawButton;
        public EventHandler OnRestoreCad;
        public EventHandler OnUpdateParams;
        public EventSelectLine OnClickLine;
        public EventSelectLine OnDoubleClickLine;
        private int _count_cursor_ide = 0;
        private RectangleF _screen;
        /// <summary>
        /// Chooses between CAD and viewer behaviour: which viewport the zoom reads, where zoom
        /// extents gets its bounds, and whether selection commands run at all.
        /// </summary>
        private ViewMode _view_mode = ViewMode.Cad;
        private bool _cursor_in = false;

        #region commands
        /// <summary>
        /// Line handlers and history events are switched off while Undo changes the elements, so
        /// those changes do not raise them. Both are restored before the repaint.
        /// </summary>
        private void CmdUndo()
        {
            RemoveLineEvents();
            _history.EnableEvents = false;
            _history.Undo();
            _history.EnableEvents = true;
            RestoreLineEvents();
            this.ForceRepaint(true);
            // The R-tree is rebuilt after every undo because element geometry may have changed,
            // and hit-testing goes through this index.
            RTreeInit();
        }
        /// <summary>
        /// Mirrors CmdUndo, including the same detach, restore, repaint and R-tree rebuild order
        /// around the history call.
        /// </summary>
        private void CmdRedo()
        {
            RemoveLineEvents();
            _history.EnableEvents = false;
            _history.Redo();
            _history.EnableEvents = true;
            RestoreLineEvents();
            this.ForceRepaint(true);
            RTreeInit();
        }
        /// <summary>
        /// When a layer selection is active, MoveSelected is stacked on it in the Idle phase, so
        /// the selection mode stays active. Otherwise every mode is replaced by MoveArea.
        /// </summary>
        private void CmdMove()
        {
            if (_modes.Exists(EditMode.SelectFromLayer))
            {
                _modes.Append(EditMode.MoveSelected, EditPhase.Idle);
                return;
            }
            _modes.ClearAndAppend(EditMode.MoveArea);
        }
        /// <summary>
        /// Drawing needs a current layer. Without one, a warning is shown and the modes stay as
        /// they were.
        /// </summary>
        private void CmdCircle()
        {
            if (_params.Layer == null)
            {
                XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_03"]);
                return;
            }
            _modes.ClearAndAppend(EditMode.DrawCircle);
            ShowInputBox("");
            // The group counter is bumped only if DrawCircle is still among the modes after
            // ShowInputBox returns.
            if (_modes.Exists(EditMode.DrawCircle))
            {
                _group_counter++;
            }
        }
        /// <summary>
        /// Same flow as CmdCircle, with DrawArc as the mode that must still be active before the
        /// group counter moves.
        /// </summary>
        private void CmdArc()
        {
            if (_params.Layer == null)
            {
                XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_03"]);
                return;
            }
            _modes.ClearAndAppend(EditMode.DrawArc);
            ShowInputBox("");
            if (_modes.Exists(EditMode.DrawArc))
            {
                _group_counter++;
            }
        }
        /// <summary>
        /// Same flow as CmdCircle, with DrawRectangle as the mode.
        /// </summary>
        private void CmdRectangle()
        {
            if (_params.Layer == null)
            {
                XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_03"]);
                return;
            }
            _modes.ClearAndAppend(EditMode.DrawRectangle);
            ShowInputBox("");
            if (_modes.Exists(EditMode.DrawRectangle))
            {
                _group_counter++;
            }
        }
        /// <summary>
        /// Enters line drawing after the layer check. Unlike the shape commands, it does not
        /// advance the group counter.
        /// </summary>
        private void CmdLine()
        {
            if(_params.Layer == null)
            {
                XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_03"]);
                return;
            }
            _modes.ClearAndAppend(EditMode.DrawLine);
            ShowInputBox("");
        }
        /// <summary>
        /// Enters rod drawing after the layer check. It does not advance the group counter.
        /// </summary>
        private void CmdRod()
        {
            if (_params.Layer == null)
            {
                XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_03"]);
                return;
            }
            _modes.ClearAndAppend(EditMode.DrawRod);
            ShowInputBox("");
        }
        /// <summary>
        /// Polyline drawing. Each polyline that remains active after the input box gets a fresh
        /// group number.
        /// </summary>
        private void CmdCreateGroup()
        {
            if (_params.Layer == null)
            {
                XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_03"]);
                return;
            }
            _modes.ClearAndAppend(EditMode.DrawPolyline);
            ShowInputBox("");
            if (_modes.Exists(EditMode.DrawPolyline))
            {
                _group_counter++;
            }
        }
        /// <summary>
        /// Hover highlighting is turned off while the user rotates the view with the mouse.
        /// </summary>
        private void CmdRotate()
        {
            _modes.ClearAndAppend(EditMode.ArcRotate);
            EnableHover(false);
        }
        /// <summary>
        /// Reads the check state after the user has toggled it. Checking replaces every mode with
        /// AutoRotZ, disables hover and flips the rotation direction. Because of the flip,
        /// successive activations alternate direction: 1 becomes -1, then 1 again. Unchecking
        /// removes only AutoRotZ, re-enables hover and raises OnUpdateParams.
        /// </summary>
        private void CmdRotateZ()
        {
            EnableHover(!chkRotateZ.Checked);
            if (chkRotateZ.Checked)
            {
                _modes.ClearAndAppend(EditMode.AutoRotZ);
            }
            else
            {
                _modes.Remove(EditMode.AutoRotZ);
            }
            if (chkRotateZ.Checked)
            {
                _params.RotDirZ = _params.RotDirZ == 1.0f ? -1.0f : 1.0f;
            }
            else
            {
                this.OnUpdateParams?.Invoke(this, EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// Same toggle logic as CmdRotateZ, applied to the Y axis and RotDirY.
        /// </summary>
        private void CmdRotateY()
        {
            EnableHover(!chkRotateY.Checked);
            if (chkRotateY.Checked)
            {
                _modes.ClearAndAppend(EditMode.AutoRotY);
            }
            else
            {
                _modes.Remove(EditMode.AutoRotY);
            }
            if (chkRotateY.Checked)
            {
                _params.RotDirY = _params.RotDirY == 1.0f ? -1.0f : 1.0f;
            }
            else
            {
                this.OnUpdateParams?.Invoke(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Same toggle logic as CmdRotateZ, applied to the X axis and RotDirX.
        /// </summary>
        private void CmdRotateX()
        {
            EnableHover(!chkRotateX.Checked);
            if (chkRotateX.Checked)
            {
                _modes.ClearAndAppend(EditMode.AutoRotX);
            }
            else
            {
                _modes.Remove(EditMode.AutoRotX);
            }
            if (chkRotateX.Checked)
            {
                _params.RotDirX = _params.RotDirX == 1.0f ? -1.0f : 1.0f;
            }
            else
            {
                this.OnUpdateParams?.Invoke(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Cancels whatever is in progress and returns the control to its idle state: modes,
        /// temporary objects, hover, info texts, the move set, markers, helper lines, menus, mouse
        /// state and cursor are all reset, followed by a forced repaint.
        /// </summary>
        private void CmdIdle()
        {
            // During polyline drawing, the last element is dropped if it is a line whose start and
            // end points are equal. That zero-length segment would otherwise remain in the
            // drawing.
            if (_modes.Items.ContainsKey(EditMode.DrawPolyline) && _elements.Count > 0)
            {
                XglDrawObject del = _elements[_elements.Count - 1];
                XglLine lin = del as XglLine;
                if (lin != null)
                {
                    if (lin.Ps.Equals(lin.Pe))
                    {
                        _elements.Remove(del);
                    }
                }
            }
            _modes.Clear();
            _temporary.Clear();
            _vars.Hovered.Clear();
            _vars.ClearInfos();
            _vars.SelToMove.Clear();
            HideInputBox();
            EnableHover(true);
            ClearMarkers();
            ClearLines();
            HideMenus();
            _mouse.Clear();
            this.Cursor = Cursors.Default;
            this.ForceRepaint(true);
        }
        /// <summary>
        /// Saves the current rotation angles (R.X, R.Y, R.Z) as a named, non-standard view. A
        /// cancelled or blank name aborts without changes.
        /// </summary>
        private void CmdAddView()
        {
            string name = XtraInputBox.Show("", "View Name", "");
            if (name == null || name.Trim() == "")
            {
                return;
            }
            XglView view = new XglView(name, _params.Transform.R.X, _params.Transform.R.Y, _params.Transform.R.Z) { Standard = false };
            XglGlobalVars.Views.Items.Add(view);
            PopulateViews();
            // The store path is reset to the working directory before each save, so the file
            // follows the current _params.WorkingDir.
            XglGlobalVars.Views.FileStore = System.IO.Path.Combine(_params.WorkingDir, XglGlobalVars.FILE_VIEWS);
            XglGlobalVars.Views.SaveViews();
            // Setting the edit value after PopulateViews makes the new view the selected entry in
            // the combo.
            this.itmViewsEx.EditValue = name;
        }
        /// <summary>
        /// Returns silently when nothing is selected, the name is blank, no view matches, or the
        /// match is a standard view.
        /// </summary>
        private void CmdDelView()
        {
            if(this.itmViewsEx.EditValue == null)
            {
                return;
            }
            string name = this.itmViewsEx.EditValue.ToString();
            if(name.Trim() == "")
            {
                return;
            }
            // Matching is by substring: the first view whose name contains the selected text is
            // taken.
            XglView view = XglGlobalVars.Views.Items.FirstOrDefault(i => i.Name.Contains(name));
            if(view == null)
            {
                return;
            }
            if(view.Standard == true)
            {
                return;
            }
            XglGlobalVars.Views.Items.Remove(view);
            PopulateViews();
            XglGlobalVars.Views.FileStore = System.IO.Path.Combine(_params.WorkingDir, XglGlobalVars.FILE_VIEWS);
            XglGlobalVars.Views.SaveViews();
            // After deletion, the first remaining view becomes the selected one.
            view = XglGlobalVars.Views.Items.First();
            this.itmViewsEx.EditValue = view.Name;
        }
        /// <summary>
        /// Fits the drawing into the frustum. In CAD mode the bounds come from the elements; with
        /// no elements they come from the first background object; with neither, nothing happens.
        /// In viewer mode the first background object is always used.
        /// </summary>
        public void CmdZoomExtent()
        {
            XglVolumeSize size = new XglVolumeSize();
            if (_view_mode == ViewMode.Cad)
            {
                if (this._elements != null && this._elements.Count > 0)
                {
                    size = XglHelper.GetVolumeSize<XglDrawObject>(_elements, null);
                }
                else if (this._background != null && this._background.Count > 0)
                {
                    var list = new List<XglObject>() { _background[0] };
                    size = XglHelper.GetVolumeSize<XglObject>(list, null);
                }
                else
                {
                    return;
                }
            }
            else
            {
                var list = new List<XglObject>() { _background[0] };
                size = XglHelper.GetVolumeSize<XglObject>(list, null);
            }
            // Clearing the mouse state runs before the new framing is applied.
            _mouse.Clear();
            FixFrustumInParams(size);
            // X and Y translation are zeroed before Centralize positions the scene for the
            // computed size.
            _params.Transform.T.X = 0.0f;
            _params.Transform.T.Y = 0.0f;
            this.Centralize(size);
            this.OnUpdateParams?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Multiplies the scale by SCALE_FACTOR once per step. For example, scale 1 with step 2
        /// gives SCALE_FACTOR squared. The result is clamped to SCALE_FACTOR_MAX.
        /// </summary>
        private void CmdZoomPlus(int step = 1)
        {
            float scale = _params.Transform.Scale;

            for (int i = 0; i < step; i++)
            {
                scale *= XglGlobalVars.SCALE_FACTOR;
            }
            if (scale >= XglGlobalVars.SCALE_FACTOR_MAX)
            {
                scale = XglGlobalVars.SCALE_FACTOR_MAX;
            }
            // MouseZoom is stacked in the Idle phase, so the current edit mode survives the zoom.
            _modes.Append(EditMode.MouseZoom, EditPhase.Idle);
            // ZoomKeepScale runs before the new scale is stored. It compares the current _params
            // scale against 1.0 when it captures its anchor, so storing first would change that
            // test.
            ZoomKeepScale(scale);
            _params.Transform.Scale = scale;

        }
        /// <summary>
        /// Divides the scale by SCALE_FACTOR once per step and clamps the result at
        /// SCALE_FACTOR_MIN. Like CmdZoomPlus, it stores the scale only after ZoomKeepScale has
        /// run.
        /// </summary>
        private void CmdZoomMinus(int step = 1)
        {
            float scale = _params.Transform.Scale;

            for (int i = 0; i < step; i++)
            {
                scale /= XglGlobalVars.SCALE_FACTOR;
            }
            if (scale <= XglGlobalVars.SCALE_FACTOR_MIN)
            {
                scale = XglGlobalVars.SCALE_FACTOR_MIN;
            }
            _modes.Append(EditMode.MouseZoom, EditPhase.Idle);
            ZoomKeepScale(scale);
            _params.Transform.Scale = scale;
        }

        /// <summary>
        /// Shifts the translation so the anchored world point keeps its place on screen as the
        /// scale changes. The anchor is captured once per zoom sequence from the mouse's screen and
        /// world positions. Only X and Y of the translation are changed.
        /// </summary>
        private void ZoomKeepScale(float sf)
        {
            XglViewPort sVp;
            if (this._view_mode == ViewMode.Cad)
            {
                sVp = _scene.ViewPorts[ViewPortNames.CadScreen];
            }
            else
            {
                sVp = _scene.ViewPorts[ViewPortNames.ViewerScreen];
            }
            if(!_mouse.Zoom.Initialized)
            {
                // The translation and scale baseline are seeded only when the current scale is
                // exactly 1. Otherwise the values left from the previous zoom step are used.
                if (_params.Transform.Scale == 1.0f)
                {
                    _mouse.Zoom.TP.T = new XglPoint3D(_params.Transform.T);
                    _mouse.Zoom.TP.Scale = _params.Transform.Scale;
                    _mouse.Zoom.BLPoint = new XglVertex(_mouse.Zoom.TP.T.Vec3() * -1.0f);
                }
                _mouse.Zoom.PositionPixel = XglUtility.CloneEx<Point>(_mouse.ScreenPosition);
                _mouse.Zoom.Position = XglUtility.CloneEx<XglVertex>(_mouse.WorldPosition);
                _mouse.Zoom.Initialized = true;
            }
            // Rotation-only matrix, with the R angles converted to radians and zero translation
            // and unit scale. It turns the world-space offset into the rotated frame.
            mat4 tmpT = XglHelper.GetTranformationMtx(new vec3(0.0f), new vec3(XglHelper.Rad(_params.Transform.R.X), XglHelper.Rad(_params.Transform.R.Y), XglHelper.Rad(_params.Transform.R.Z)), new vec3(1.0f));
            // Worked example with no rotation: previous scale 1, T = (0,0), anchor (10,5) and sf
            // 1.2 give delta_scale 0.2 and an offset of (2,1). The new T is (-2,-1).
            float delta_scale = sf - _mouse.Zoom.TP.Scale;
            vec3 delta_pos = _mouse.Zoom.Position.Vec3() * (delta_scale);
            vec4 delta_tr = tmpT * new vec4(delta_pos.x, delta_pos.y, delta_pos.z, 1.0f);
            // BLPoint holds the negated translation of the previous step, so -BLPoint is that
            // translation. The new translation equals the old one minus the rotated offset.
            _params.Transform.T.X = -_mouse.Zoom.BLPoint.X - delta_tr.x;
            _params.Transform.T.Y = -_mouse.Zoom.BLPoint.Y - delta_tr.y;
            // Stores this step's translation, its negation and scale, so the next step measures
            // its change from here.
            _mouse.Zoom.TP.T = new XglPoint3D(_params.Transform.T);
            _mouse.Zoom.BLPoint = new XglVertex(_mouse.Zoom.TP.T.Vec3() * -1.0f);
            _mouse.Zoom.TP.Scale = sf;
        }
        /// <summary>
        /// Same computation as ZoomKeepScale, except the anchor is MouseAnchored when it is set and
        /// the mouse world position otherwise.
        /// </summary>
        private void ZoomKeepScaleTest(float sf)
        {
            XglViewPort sVp;
            if (this._view_mode == ViewMode.Cad)
            {
                sVp = _scene.ViewPorts[ViewPortNames.CadScreen];
            }
            else
            {
                sVp = _scene.ViewPorts[ViewPortNames.ViewerScreen];
            }
            if (!_mouse.Zoom.Initialized)
            {
                if (_params.Transform.Scale == 1.0f)
                {
                    _mouse.Zoom.TP.T = new XglPoint3D(_params.Transform.T);
                    _mouse.Zoom.TP.Scale = _params.Transform.Scale;
                    _mouse.Zoom.BLPoint = new XglVertex(_mouse.Zoom.TP.T.Vec3() * -1.0f);
                }
                _mouse.Zoom.PositionPixel = XglUtility.CloneEx<Point>(_mouse.ScreenPosition);
                _mouse.Zoom.Position = _mouse.MouseAnchored == null ? XglUtility.CloneEx<XglVertex>(_mouse.WorldPosition) : XglUtility.CloneEx<XglVertex>(_mouse.MouseAnchored);
                _mouse.Zoom.Initialized = true;
            }
            mat4 tmpT = XglHelper.GetTranformationMtx(new vec3(0.0f), new vec3(XglHelper.Rad(_params.Transform.R.X), XglHelper.Rad(_params.Transform.R.Y), XglHelper.Rad(_params.Transform.R.Z)), new vec3(1.0f));
            float delta_scale = sf - _mouse.Zoom.TP.Scale;
            vec3 delta_pos = _mouse.Zoom.Position.Vec3() * (delta_scale);
            vec4 delta_tr = tmpT * new vec4(delta_pos.x, delta_pos.y, delta_pos.z, 1.0f);
            _params.Transform.T.X = (-1.0f) * _mouse.Zoom.BLPoint.X - delta_tr.x;
            _params.Transform.T.Y = (-1.0f) * _mouse.Zoom.BLPoint.Y - delta_tr.y;
            _mouse.Zoom.TP.T = new XglPoint3D(_params.Transform.T);
            _mouse.Zoom.BLPoint = new XglVertex(_mouse.Zoom.TP.T.Vec3() * -1.0f);
            _mouse.Zoom.TP.Scale = sf;
        }

        /// <summary>
        /// Selection from a layer is only available in CAD mode. In viewer mode the call does
        /// nothing.
        /// </summary>
        private void CmdSelect()
        {
            if (_view_mode == ViewMode.Viewer)
            {
                return;
            }
            _modes.ClearAndAppend(EditMode.SelectFromLayer);
        }
        /// <summary>
        /// Clears the Selected flag on every element. No repaint is requested here.
        /// </summary>
        private void CmdUnselectAll()
        {
            foreach (var item in _elements)
            {
                item.Selected = false;
            }
        }
        /// <summary>
        /// Ignored in viewer mode. With nothing selected, a warning is shown and the modes stay
        /// unchanged. Otherwise every mode is replaced by MoveSelected and hover is turned off for
        /// the move.
        /// </summary>
        private void CmdMoveSelected()
        {
            if (_view_mode == ViewMode.Viewer)
            {
                return;
            }
            this.HideMenus();
            if (!(_elements.Any(i => i.Selected)))
            {
                XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_02"]);
                return;
            }
            _modes.ClearAndAppend(EditMode.MoveSelected);
            this.EnableHover(false);
        }

        #endregion
    }
}
