/*
 * Handles mouse clicks on the OpenGL drawing surface and feeds them into the control's edit-mode
 * state held in _modes. A button press may first refresh the hover state. It can then pick a 3D
 * shape when Alt is held, open a context menu on a right click, or toggle line selection on a left
 * click. After that it builds a Down event for each entry in a snapshot of _modes and passes it to
 * that mode's handler; a button release does the same with an Up event. Helpers place the floating
 * command box near the cursor, track which note is hovered and choose a snapping distance from the
 * scene size. The hovered list in _vars.Hovered, the Selected flags on _elements and the active
 * modes are state shared with the rest of the partial class.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GlmNet;
using SharpGL;
using SharpGL.SceneGraph;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using XglLibrary.Classes;
using XglLibrary.Classes.General;
using XglLibrary.Classes.General.Parameters;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Classes.Scenes;
using XglLibrary.Forms;


namespace XglLibrary.Controls
{
    public partial class XglDrawBox : XtraUserControl
    {
        #region Methods...

        /// <summary>
        /// Walks the notes in _elements in order and sets each one's Hovered flag from whether the
        /// point lies inside its region. It stops at the first note that is hovered, so notes after
        /// it keep whatever Hovered value they already had.
        /// </summary>
        private void HoverNote(XglVertex pt_curr)
        {
            if (_elements == null) return;

            // The loop tests a new vertex built from the caller's vertex rather than the caller's
            // object itself.
            var pt = new XglVertex(pt_curr);
            foreach (var item in _elements.Where(i => i.GetType() == typeof(XglNote)))
            {
                var note = item as XglNote;
                note.Hovered = XglHelper.InsideNoteRegion(note, pt);
                // At most one note reports Hovered in a single pass because the loop ends as soon
                // as one matches.
                if (item.Hovered) return;
            }
        }

        /// <summary>
        /// This method initializes the threshold distance...
        /// </summary>
        private void InitNearDistance()
        {
            // _distance_threshold starts at the grid snap and is then replaced by a fixed value
            // chosen from the size band. For example, a Size of 750 falls below 1000 and gives 10.
            // Any Size below 500, including zero or a negative value, gives 1. A Size of 10000 or
            // more matches no band and keeps GridSnap.
            ViewPortNames p_name = (_view_mode == ViewMode.Cad ? ViewPortNames.CadScreen : ViewPortNames.ViewerScreen);
            XglViewPort vp = _scene.ViewPorts[p_name];

            _distance_threshold = _params.GridSnap;
            if (_params.Size < 500f)
            {
                _distance_threshold = 1.0f;
            }
            else if (_params.Size < 1000f)
            {
                _distance_threshold = 10.0f;
            }
            else if (_params.Size < 5000f)
            {
                _distance_threshold = 100.0f;
            }
            else if (_params.Size < 10000f)
            {
                _distance_threshold = 200.0f;
            }
        }

        /// <summary>
        /// Shows the command text box next to the cursor, prefilled with in_value and captioned
        /// with the hint for the current modes. Viewer mode never shows it.
        /// </summary>
        private void ShowInputBox(string in_value = "")
        {
            if (_view_mode == ViewMode.Viewer) return;
            // The key handler is attached only while OnBoxKeyDown is null, so repeated calls do
            // not subscribe txtCmd_KeyDown more than once.
            if (txtCmd.OnBoxKeyDown == null) txtCmd.OnBoxKeyDown += txtCmd_KeyDown;

            ViewPortNames p_name = (_view_mode == ViewMode.Cad ? ViewPortNames.CadScreen : ViewPortNames.ViewerScreen);
            XglViewPort vp = _scene.ViewPorts[p_name];

            // x1 and x2 are the horizontal and vertical offsets from the cursor. By default the
            // box sits 20 px right of and 20 px below the cursor.
            int x1 = 20, x2 = 20;

            txtCmd.Parent = _gclCurrent;
            txtCmd.Caption = GetHint(_modes);
            txtCmd.Text = in_value;
            // Near the bottom edge (within 40 px of vp.Height) the box moves above the cursor
            // instead. For example, with a height of 600 and Y = 570, x2 becomes -20.
            if (_mouse.ScreenPosition.Y > (vp.Height - (2 * x2)))
            {
                x2 *= -1;
            }
            // Near the right edge the box moves to the left of the cursor. For example, with a
            // viewport width of 800, a box width of 200 and X = 600, the test 600 > 560 holds, so
            // x1 = -220 and the box starts at X = 380.
            if (_mouse.ScreenPosition.X > (vp.Width - txtCmd.Width - (2 * x1)))
            {
                x1 = -(txtCmd.Width) - x1;
            }

            // Note: - *gclCurrent is the parent...
            //       - (mouse.ScreenPosition.X, mouse.ScreenPosition.Y) is relative to *gclCurrent...
            txtCmd.ScreenPosition = new Point(_mouse.ScreenPosition.X, _mouse.ScreenPosition.Y);
            txtCmd.Location = new Point(_mouse.ScreenPosition.X + x1, _mouse.ScreenPosition.Y + x2);
            txtCmd.Visible = true;
            // Focus is set after the box becomes visible so that typed keys reach txtCmd.
            txtCmd.Focus();
            txtCmd.BringToFront();
        }

        private void HideInputBox()
        {
            txtCmd.Visible = false;
        }

        private void GlcViewer_HandleCreated(object sender, EventArgs e)
        {
        }

        private void GlcViewer_HandleDestroyed(object sender, EventArgs e)
        {
        }

        private void GlcCAD_HandleCreated(object sender, EventArgs e)
        {
        }

        private void GlcCAD_HandleDestroyed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Records the window handle of the active OpenGL control in _prevHandle once OpenGL is
        /// ready.
        /// </summary>
        private void openGLControl1_OpenGLInitialized(object sender, EventArgs e)
        {
            if (_gclCurrent != null) _prevHandle = _gclCurrent.Handle;
        }


        #endregion

        #region EventHandlers...

        /// <summary>
        /// Runs when the line selection form reports a hovered line. It makes that line the single
        /// selected and hovered item, marks its start, end and middle with markers, and raises
        /// OnHoverLine.
        /// </summary>
        private void OnHoverLineSelectionForm(object sender, EventArgs e)
        {
            var frm = (XglSelectLineForm)sender;
            if (frm.Line == null) return;

            // Lines and markers are cleared only when the form moves to a different line. This
            // keeps the previous line's markers from staying on screen, and the comparison by ID
            // avoids clearing when the same line is hovered again.
            if (frm.Current.ID != frm.Line.ID)
            {
                ClearLines();
                ClearMarkers();
                frm.Current = frm.Line;
            }

            frm.Line.Selected = true;
            // The hovered list is replaced by a single entry at distance 0 flagged Nearest. Code
            // that picks the Nearest entry, such as the click handlers below, therefore acts on
            // this line.
            _vars.Hovered.Clear();
            _vars.Hovered.Add(new XglHoveredItem() { Item = frm.Line, Distance = 0.0f, Nearest = true });

            // All other modes are dropped so that line selection is the only active mode.
            _modes.ClearAndAppend(EditMode.LinesSelection);

            // The three markers are built on the CAD screen viewport with the shared marker size
            // and added to _markers.
            var mrk_head_line = new XglMarkerProp(MarkerType.LineStart, MarkerFill.None, _mrk_size, ViewPortNames.CadScreen);
            _markers.AddRange(mrk_head_line.CreateLineMarker(frm.Line));

            var mrk_tail_line = new XglMarkerProp(MarkerType.LineEnd, MarkerFill.None, _mrk_size, ViewPortNames.CadScreen);
            _markers.AddRange(mrk_tail_line.CreateLineMarker(frm.Line));

            var mrk_mid_line = new XglMarkerProp(MarkerType.LineMiddle, MarkerFill.None, _mrk_size, ViewPortNames.CadScreen);
            _markers.AddRange(mrk_mid_line.CreateLineMarker(frm.Line));

            OnHoverLine?.Invoke(this, frm.Line);
        }

        /// <summary>
        /// In viewer mode a double click raises OnDoubleClickLine for the Nearest hovered item,
        /// which is cast to XglLine. In CAD mode it calls CmdEditLY instead.
        /// </summary>
        private void openGLControl1_DoubleClick(object sender, EventArgs e)
        {
            if (_gclCurrent.OpenGL == null) return;

            if (_view_mode == ViewMode.Viewer && _vars.Hovered.Count > 0)
            {
                XglHoveredItem arg = _vars.Hovered.FirstOrDefault(i => i.Nearest == true);
                XglLine line = arg != null ? (XglLine)arg.Item : null;
                if (line == null) return;
                OnDoubleClickLine?.Invoke(this, line);
            }
            else if (_view_mode == ViewMode.Cad)
            {
                CmdEditLY();
            }
        }

        /// <summary>
        /// Main press handler. Its steps run in order: hover refresh, Alt 3D pick, the right-click
        /// menu or left-click selection, the middle-button mode switch, and then dispatch to each
        /// active mode's handler.
        /// </summary>
        private void openGLControl1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (_gclCurrent.OpenGL == null) return;



                // When AutoSearch is off, the hover search runs here at the click point, so
                // _vars.Hovered reflects the point where the click happened.
                if (!_params.AutoSearch) HoverLine(_mouse.WorldPosition);
                if (_view_mode == ViewMode.Cad)
                {
                    // The equality test needs Alt alone. Alt combined with Shift or Ctrl does not
                    // start a 3D pick.
                    if (Control.ModifierKeys == Keys.Alt)
                    {



                        ViewPortNames p_name = (_view_mode == ViewMode.Cad ? ViewPortNames.CadScreen : ViewPortNames.ViewerScreen);

                        // The colour under the cursor is read before any shape is examined. It is
                        // used below to choose between several shapes that the ray hits.
                        Color mouse_color = _scene.GetPickedColorUnderMouse(e.X, e.Y, p_name);

                        // Maps shape ID to the radius of its average container sphere for each
                        // shape the mouse ray hits. Dictionary.Add throws on a repeated ID, and
                        // the outer catch reports that exception.
                        var dc = new Dictionary<int, float>();
                        var shapes = _elements.Where(x => x.GetType() == typeof(XglShape3D));
                        foreach (var item in shapes)
                        {
                            // Every 3D shape is deselected first, so at most one shape ends up
                            // selected by this click.
                            item.Selected = false;

                            XglPoint3D pnt_min;
                            float minRad;
                            (item as XglShape3D).Geometry.GetContainerSphere(out minRad, out pnt_min, SphereRadius.Avg);
                            if (XglHelper.RaySphereCollision(pnt_min.Vec3(), minRad, _mouse.Direction))
                            {
                                dc.Add(item.ID, minRad);
                            }
                        }

                        if (dc.Count > 0)
                        {
                            // The hit with the smallest sphere radius wins. For example, hits with
                            // radii 5 and 12 choose the radius-5 shape; if radii tie, the first
                            // entry in enumeration order is used.
                            var mindist = dc.Min(i => i.Value);
                            var kv = dc.FirstOrDefault(i => i.Value == mindist);
                            var shape = shapes.FirstOrDefault(i => i.ID == kv.Key);
                            if ((shape as XglShape3D).Geometry.Vertices.Count > 0)
                            {
                                // The colour of the shape's first vertex is compared with the
                                // picked colour at alpha 1.0.
                                XglColor shapecolor = (shape as XglShape3D).Geometry.Vertices[0].Color;
                                XglColor pickedcolor = new XglColor(mouse_color, 1.0f);
                                // A single hit is selected without any colour check. With several
                                // hits, the smallest one is selected only if its colour matches
                                // the pixel under the mouse; otherwise nothing is selected.
                                if (dc.Count == 1) shape.Selected = true;
                                else if (shapecolor.Equals(pickedcolor)) shape.Selected = true;
                                // A successful pick replaces all active modes with
                                // Selection3DShape.
                                if (shape.Selected) _modes.ClearAndAppend(EditMode.Selection3DShape);

                                
                            }

                            ForceRepaint(true);
                        }
                    }
                }

                // The right-click menu is chosen in priority order. Selected lines open the
                // selection menu, selected 3D shapes open the shape menu, and an idle state with
                // no selected lines opens the drawing menu. Each menu must also be enabled in
                // _activated_menu.
                if (e.Button == MouseButtons.Right)
                {
                    var selectLineExists = false;
                    var selectShape3dExists = false;

                    // changed to save processing time...
                    if (selectLineExists == false) selectLineExists = _elements.Any(i => i.Selected && i.GetType() == typeof(XglLine));
                    if (selectShape3dExists == false) selectShape3dExists = _elements.Any(i => i.Selected && i.GetType() == typeof(XglShape3D));
                    if (selectLineExists && _activated_menu.Contains(MenuMaps.ManageSelected))
                    {
                        barManager1.SetPopupContextMenu(_gclCurrent, mnuSelection);
                        // Hover tracking is switched off while the selection menu is open, so the
                        // selection it acts on does not change under it.
                        EnableHover(false);
                        mnuSelection.ShowPopup(new Point(e.X, e.Y));
                    }
                    else if (selectShape3dExists && _activated_menu.Contains(MenuMaps.Shape3D))
                    {
                        barManager1.SetPopupContextMenu(_gclCurrent, mnuShape3D);
                        mnuShape3D.ShowPopup(new Point(e.X, e.Y));
                    }
                    else if (_modes.Idle && !selectLineExists && _activated_menu.Contains(MenuMaps.Drawing))
                    {
                        barManager1.SetPopupContextMenu(_gclCurrent, mnuDrawing);
                        mnuDrawing.ShowPopup(new Point(e.X, e.Y));
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // Ctrl+left is tested by exact equality, so Ctrl combined with Shift or Alt
                    // takes the plain left-click path instead.
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        if ((_modes.Idle ||
                             _modes.Exists(EditMode.LinesSelection) ||
                             _modes.Exists(EditMode.ExtendSelection)) &&
                             _vars.Hovered.Count > 0)
                        {
                            // Every hovered item is toggled, not only the Nearest one, and each
                            // item is passed to OnClickLine as an XglLine.
                            foreach (var hov in _vars.Hovered)
                            {
                                hov.Item.Selected = !hov.Item.Selected;
                                OnClickLine?.Invoke(this, (XglLine)hov.Item);
                            }
                        }
                        else if (!_modes.Exists(EditMode.SelectAll))
                        {
                            // If no hovered item can be toggled, Ctrl+left switches to SelectAll
                            // as the only active mode.
                            _modes.ClearAndAppend(EditMode.SelectAll);
                        }
                    }
                    else
                    {
                        // This block runs when line selection is the only active mode. Clicking on
                        // an already selected line starts a drag: MoveSelected is chosen when the
                        // line has a MovePoint, otherwise MoveLineAnchor when it has an
                        // AnchorPoint. Either choice replaces LinesSelection, so the toggle block
                        // below is skipped and the dispatch loop handles the new mode on this same
                        // press.
                        if (_modes.Exists(EditMode.LinesSelection) && _modes.Items.Count == 1 && _vars.Hovered.Count > 0)
                        {
                            // The Nearest hovered entry is used, falling back to the first hovered
                            // entry when none is flagged Nearest.
                            XglLine ln = (XglLine)(_vars.Hovered.FirstOrDefault(i => i.Nearest) ?? _vars.Hovered[0]).Item;
                            var selected = CastToLines(_elements).Where(i => i.Selected == true).ToList();
                            // SingleOrDefault throws if two selected lines share the ID, and the
                            // outer catch reports that exception.
                            var seledted_exists = selected.SingleOrDefault(i => i.ID == ln.ID);
                            bool exists = selected.Count > 0 && seledted_exists != null;
                            // If nothing is selected, the lines and all modes are cleared, so the
                            // click cannot start a move.
                            if (selected.Count == 0)
                            {
                                ClearLines();
                                _modes.Clear();
                                exists = false;
                            }

                            if (exists)
                            {
                                if (ln.MovePoint != null) _modes.ClearAndAppend(EditMode.MoveSelected);
                                else if (ln.AnchorPoint != null) _modes.ClearAndAppend(EditMode.MoveLineAnchor);
                            }
                        }

                        // Plain left-click selection: the Nearest hovered line is toggled,
                        // provided UnivoqueSelection accepts it.
                        if (_modes.Idle || _modes.Exists(EditMode.LinesSelection) || _modes.Exists(EditMode.ExtendSelection))
                        {
                            //-- Here selection of lines (importand: also highlight like spagetti was developed)...
                            if (_vars.Hovered.Count > 0)
                            {
                                var hov = _vars.Hovered.FirstOrDefault(i => i.Nearest == true);
                                XglLine nearest = hov != null ? (XglLine)hov.Item : null;
                                if (nearest != null)
                                {
                                    if (UnivoqueSelection(nearest))
                                    {
                                        nearest.Selected = !nearest.Selected;
                                        OnClickLine?.Invoke(this, nearest);

                                        // In viewer mode the handler ends here. Group propagation,
                                        // the mode update and the per-mode dispatch below do not
                                        // run.
                                        if (_view_mode == ViewMode.Viewer) return; // cross out next lines in viewer mode...

                                        // A GroupId above zero marks a group. Every line with the
                                        // same GroupId copies the clicked line's new Selected
                                        // state, so a group is selected or cleared as a whole.
                                        if (nearest.GroupId > 0)
                                        {
                                            var all_grouped_lines = CastToLines(_elements).Where(x => x.GroupId == nearest.GroupId);
                                            foreach (var item in all_grouped_lines)
                                            {
                                                item.Selected = nearest.Selected;
                                            }
                                        }

                                        if (nearest.Selected)
                                        {
                                            // LinesSelection is added in the Idle phase only when
                                            // the click left the line selected; deselecting does
                                            // not add it.
                                            _modes.Append(EditMode.LinesSelection, EditPhase.Idle);
                                        }
                                    }
                                    else
                                    {
                                        // UnivoqueSelection refused the line, so the user sees a
                                        // localized error message and the selection is left
                                        // unchanged.
                                        XglMessages.ShowError(_params.Lang.RetString("ID_ERR_0452"));
                                    }
                                }
                            }
                        }

                        // LinesSelection is removed once no element is selected, so the mode does
                        // not outlive the selection.
                        if (_modes.Exists(EditMode.LinesSelection))
                        {
                            if (!_elements.Any(i => i.Selected == true))
                            {
                                _modes.Remove(EditMode.LinesSelection);
                            }
                        }
                    }

                }

                // With SelectAll active, the middle button adds MoveSelected. Otherwise it adds
                // MoveArea (pan), unless ArcRotate is active.
                if (e.Button == MouseButtons.Middle)
                {
                    if (_modes.Exists(EditMode.SelectAll))
                    {
                        _modes.Append(EditMode.MoveSelected, EditPhase.Idle);
                    }
                    else if (!_modes.Exists(EditMode.ArcRotate))
                    {
                        _modes.Append(EditMode.MoveArea, EditPhase.Idle);
                    }
                }

                // Only a left press, or a middle press while MoveArea or MoveSelected is active,
                // goes on to the per-mode dispatch. A right press always stops here.
                if (e.Button != MouseButtons.Left
                && (!(_modes.Exists(EditMode.MoveArea) && e.Button == MouseButtons.Middle))
                && (!(_modes.Exists(EditMode.MoveSelected) && e.Button == MouseButtons.Middle))) return;

                // The shared world position is moved onto the drawing plane Zdraw before any mode
                // handler receives it. The change persists in _mouse after this call.
                _mouse.WorldPosition.Z = _params.Zdraw;
                // The loop runs over a copy of the mode list because handlers add, update and
                // remove modes during the loop. Changing the underlying list while enumerating it
                // directly would throw.
                foreach (var pair in _modes.Items.ToList())
                {
                    // Each active mode gets its own Down event carrying the world point, its mode
                    // and phase pair, the _drawHV setting and the Snap link type.
                    var ev_param = new XglMouseDrawingParams(MouseButtonType.Down, _mouse.WorldPosition, pair, _drawHV, LinkType.Snap);
                    ev_param.ScreenPnt = _mouse.ScreenPosition;
                    ev_param.MouseInfo = e;

                    switch (pair.Key)
                    {
                        case EditMode.DrawLine:
                            // While panning is active, the click is not passed to the drawing
                            // handler. A drawing that has left the Idle phase is set to Phase1,
                            // whatever later phase it had reached.
                            if (_modes.Exists(EditMode.MoveArea))
                            {
                                // excludes the first click (store view-port information)...
                                if (pair.Value != EditPhase.Idle) _modes.Update(pair.Key, EditPhase.Phase1);
                            }
                            else MouseDrawLine(ev_param);
                            break;
                        case EditMode.DrawPolyline:
                            if (_modes.Exists(EditMode.MoveArea))
                            {
                                // excludes the first click (store view-port information)...
                                if (pair.Value != EditPhase.Idle) _modes.Update(pair.Key, EditPhase.Phase1);
                            }
                            else MouseDrawPolyline(ev_param);
                            break;
                        case EditMode.DrawCircle:
                            if (_modes.Exists(EditMode.MoveArea))
                            {
                                // excludes the first click (store view-port information)...
                                if (pair.Value != EditPhase.Idle) _modes.Update(pair.Key, EditPhase.Phase1);
                            }
                            else MouseDrawCircle(ev_param);
                            break;
                        case EditMode.DrawArc:
                            if (_modes.Exists(EditMode.MoveArea))
                            {
                                // excludes the first click (store view-port information)...
                                if (pair.Value != EditPhase.Idle) _modes.Update(pair.Key, EditPhase.Phase1);
                            }
                            else MouseDrawArc(ev_param);
                            break;
                        case EditMode.DrawRectangle:
                            if (_modes.Exists(EditMode.MoveArea))
                            {
                                // excludes the first click (store view-port information)...
                                if (pair.Value != EditPhase.Idle) _modes.Update(pair.Key, EditPhase.Phase1);
                            }
                            else MouseDrawRectangle(ev_param);
                            break;
                        // DrawRod and ArcRotate, unlike the other drawing modes, receive the click
                        // even while MoveArea is active.
                        case EditMode.DrawRod:
                            {
                                MouseDrawRod(ev_param);
                            }
                            break;
                        case EditMode.ArcRotate:
                            {
                                MouseArcRotate(ev_param);
                            }
                            break;
                        case EditMode.MoveArea:
                            MouseDragArea(ev_param);
                            break;
                        case EditMode.SelectFromLayer:
                            MouseSelect(ev_param);
                            break;
                        // SelectAll uses the same MouseSelect handler as layer selection, with the
                        // SelectAll flag set on the event.
                        case EditMode.SelectAll:
                            {
                                ev_param.SelectAll = true;
                                MouseSelect(ev_param);
                            }
                            break;
                        case EditMode.MoveSelected:
                            MouseMoveSelected(ev_param);
                            break;
                        case EditMode.MoveCopied:
                            MouseMoveCopied(ev_param);
                            break;
                        case EditMode.Move3DShape:
                            MouseMove3DShape(ev_param);
                            break;
                        case EditMode.MoveJoin:
                            MouseMoveJoin(ev_param);
                            break;
                        case EditMode.Distance:
                            MouseDistance(ev_param);
                            break;
                        case EditMode.ScaleSelection:
                            MouseScaleSelection(ev_param);
                            break;
                        case EditMode.RotateSelection:
                            MouseRotateSelection(ev_param);
                            break;
                        case EditMode.MoveLineAnchor:
                            MouseLineAnchor(ev_param);
                            break;
                        case EditMode.ZoomRegion:
                            MouseZoomRegion(ev_param);
                            break;
                        case EditMode.OffsetSelection:
                            MouseOffsetSelection(ev_param);
                            break;
                        case EditMode.CutToIntersection:
                            MouseCutIntersection(ev_param);
                            break;
                        case EditMode.ExtendSelection:
                            MouseExtendSelection(ev_param);
                            break;
                        case EditMode.Idle:
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                XglMessages.ShowError(ex);
            }
        }

        /// <summary>
        /// Release handler. It sends an Up event to each active mode's handler, mirroring the press
        /// dispatch.
        /// </summary>
        private void openGLControl1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (_gclCurrent.OpenGL == null) return;

                // Only a left release, or a middle release while MoveArea is active, is
                // dispatched. Unlike the press handler, a middle release during MoveSelected is
                // not dispatched, and Z is not set to Zdraw here.
                if (e.Button != MouseButtons.Left
                    && (!(_modes.Exists(EditMode.MoveArea) && e.Button == MouseButtons.Middle))) return;

                // The loop iterates a copy of the modes for the same reason as on press: handlers
                // change _modes during the loop.
                foreach (var pair in _modes.Items.ToList())
                {
                    var ev_param = new XglMouseDrawingParams(MouseButtonType.Up, _mouse.WorldPosition, pair, _drawHV, LinkType.Snap);
                    ev_param.ScreenPnt = _mouse.ScreenPosition;
                    ev_param.MouseInfo = e;

                    switch (pair.Key)
                    {
                        // Drawing modes always receive the release, even while MoveArea is active,
                        // unlike on press.
                        case EditMode.DrawLine:
                            MouseDrawLine(ev_param);
                            break;
                        case EditMode.DrawPolyline:
                            MouseDrawPolyline(ev_param);
                            break;
                        case EditMode.DrawCircle:
                            MouseDrawCircle(ev_param);
                            break;
                        case EditMode.DrawArc:
                            MouseDrawArc(ev_param);
                            break;
                        case EditMode.DrawRectangle:
                            MouseDrawRectangle(ev_param);
                            break;
                        case EditMode.DrawRod:
                            MouseDrawRod(ev_param);
                            break;
                        case EditMode.ArcRotate:
                            MouseArcRotate(ev_param);
                            break;
                        case EditMode.MoveArea:
                            MouseDragArea(ev_param);
                            break;
                        case EditMode.SelectFromLayer:
                            MouseSelect(ev_param);
                            break;
                        case EditMode.SelectAll:
                            {
                                ev_param.SelectAll = true;
                                MouseSelect(ev_param);
                            }
                            break;
                        case EditMode.MoveSelected:
                            MouseMoveSelected(ev_param);
                            break;
                        case EditMode.MoveCopied:
                            MouseMoveCopied(ev_param);
                            break;
                        case EditMode.Move3DShape:
                            MouseMove3DShape(ev_param);
                            break;
                        case EditMode.MoveJoin:
                            MouseMoveJoin(ev_param);
                            break;
                        case EditMode.Distance:
                            MouseDistance(ev_param);
                            break;
                        case EditMode.ScaleSelection:
                            MouseScaleSelection(ev_param);
                            break;
                        case EditMode.RotateSelection:
                            MouseRotateSelection(ev_param);
                            break;
                        case EditMode.MoveLineAnchor:
                            MouseLineAnchor(ev_param);
                            break;
                        case EditMode.ZoomRegion:
                            MouseZoomRegion(ev_param);
                            break;
                        case EditMode.OffsetSelection:
                            MouseOffsetSelection(ev_param);
                            break;
                        case EditMode.CutToIntersection:
                            MouseCutIntersection(ev_param);
                            break;
                        case EditMode.ExtendSelection:
                            MouseExtendSelection(ev_param);
                            break;
                        case EditMode.Idle:
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                XglMessages.ShowError(ex);
            }
        }



        #endregion
    }
}
