/*
 * Handles three mouse-driven editing commands of the drawing control: rectangle selection, moving
 * selected elements and placing copied elements. Each is a state machine keyed on the button event
 * (Down, Move, Up) and on the current EditPhase stored in _modes under the command's key.
 * MouseSelect draws a rubber-band rectangle from the press point and, on release, selects lines by
 * window or crossing rules, then widens or drops whole groups. MouseMoveSelected and
 * MouseMoveCopied take a base point, preview the shifted lines as temporary GL_LINES geometry, and
 * on the final release translate the elements in _vars.SelToMove by the offset from Vertex1. All
 * of them share _vars (anchor vertices, hovered items, SelToMove), the _temporary preview list and
 * the cursor, and they reset these when a step starts or ends.
 */
using DevExpress.XtraEditors;
using GlmNet;
using SharpGL;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Windows.Forms;
using XglLibrary.Classes;
using XglLibrary.Classes.General;
using XglLibrary.Classes.General.Parameters;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Controls
{
    /// <summary>
    /// Zeichenbrett für komplexes Gestalten von Grafiken
    /// Verwendet das Konzept von technischen CAD Figuren
    /// </summary>
    public partial class XglDrawBox : XtraUserControl
    {
        /// <summary>
        /// Rubber-band selection: Down in Idle stores the anchor and enters Phase1, Move in Phase1
        /// redraws the rectangle preview, and Up applies the selection and removes the command's
        /// entry from _modes.
        /// </summary>
        void MouseSelect(XglMouseDrawingParams param)
        {
            // Viewer mode ignores all selection input, so no state is touched.
            if (this._view_mode == XglLibrary.Classes.ViewMode.Viewer)
                return;
            switch (param.MButton)
            {
                case MouseButtonType.Up:
                    // An Up that arrives while still Idle has no anchor in Vertex1, so nothing is
                    // evaluated.
                    if (param.Mode.Value == EditPhase.Idle)
                        return;
                    else
                    {
                        // With exactly one temporary object the release is treated as a pick: the
                        // hovered item flagged Nearest becomes selected, if there is one.
                        if (_temporary.Count == 1)
                        {
                            XglHoveredItem hovered = _vars.Hovered.FirstOrDefault(i => i.Nearest == true);
                            XglLine selected = hovered == null ? null : (XglLine)hovered.Item;
                            if (selected != null)
                                selected.Selected = true;
                        }
                        else
                        if (_temporary.Count > 1)
                        {
                            XglVertex vert1 = _vars.GetVertex(DrawingInfo.Vertex1);
                            XglVertex vert2 = param.WorldPnt;
                            // The drag direction picks the rule: left to right (anchor X smaller
                            // than release X) is a window selection, right to left a crossing
                            // selection. Example: anchor (2,5) and release (8,1) give winDir true
                            // and the box x=2..8, y=1..5.
                            Boolean winDir = _vars.GetVertex(DrawingInfo.Vertex1).X < param.WorldPnt.X;
                            // Min/max normalise the two corners so the box tests below work for
                            // drags in any direction.
                            float x = Math.Min(vert1.X, vert2.X);
                            float X = Math.Max(vert1.X, vert2.X);
                            float y = Math.Min(vert1.Y, vert2.Y);
                            float Y = Math.Max(vert1.Y, vert2.Y);

                            // Select new item (in temporary list and main list);
                            // Clear all other selected item in main list;

                            Dictionary<int, int> groups = new Dictionary<int, int>();
                            foreach (var item in _elements)
                            {
                                if (item is XglLine line)
                                {
                                    // Only lines on the active layer are tested unless SelectAll
                                    // is set; all other lines keep their current Selected flag.
                                    if ((line.Layer.Name == _params.Layer.Name) ||
                                        (param.SelectAll))
                                    {
                                        if (winDir)
                                        {
                                            // Window rule: both endpoints must lie inside the box
                                            // and the layer must be visible. With the box 2..8 by
                                            // 1..5, a line (3,2)-(7,4) is selected and a line
                                            // (3,2)-(9,4) is not.
                                            line.Selected = line.Ps.X >= x && line.Ps.X <= X &&
                                                            line.Ps.Y >= y && line.Ps.Y <= Y &&
                                                            line.Pe.X >= x && line.Pe.X <= X &&
                                                            line.Pe.Y >= y && line.Pe.Y <= Y &&
                                                            line.Layer.Visible;
                                            // In window mode every tested line with a group
                                            // registers that group, selected or not, so the group
                                            // pass below can clear partly enclosed groups.
                                            if (line.GroupId > 0)
                                                if (!groups.ContainsKey(line.GroupId))
                                                    groups.Add(line.GroupId, line.GroupOrder);
                                        }
                                        else
                                        {
                                            // Crossing rule: one endpoint inside the box is
                                            // enough, so the line (3,2)-(9,4) from the example is
                                            // selected here.
                                            line.Selected = (line.Ps.X >= x && line.Ps.X <= X &&
                                                            line.Ps.Y >= y && line.Ps.Y <= Y ||
                                                            line.Pe.X >= x && line.Pe.X <= X &&
                                                            line.Pe.Y >= y && line.Pe.Y <= Y) &&
                                                           line.Layer.Visible;
                                            // In crossing mode only groups that already have a
                                            // selected member are registered, because those groups
                                            // are widened to all members.
                                            if (line.GroupId > 0 && line.Selected)
                                                if (!groups.ContainsKey(line.GroupId))
                                                    groups.Add(line.GroupId, line.GroupOrder);
                                        }
                                    }
                                }
                            }

                            List<XglLine> collectedLines = null;
                            if (groups.Count > 0)
                            {
                                // The group pass looks at every element whose runtime type is
                                // exactly XglLine, with no layer filter; the list is built only
                                // when a group was registered, so the loop below never reads it
                                // while null.
                                collectedLines = _elements.Where(i => i.GetType() == typeof(XglLine)).ToList().ConvertAll(x => (XglLine)x);
                            }

                            foreach (var curr_id in groups.Keys)
                            {
                                List<XglLine> lines = collectedLines.Where(i => i.GroupId == curr_id).ToList();
                                // Window mode recomputes the rule for each member, then deselects
                                // the whole group if any member fails, so a group ends up selected
                                // only when all its lines are enclosed and visible.
                                if (winDir)
                                {
                                    foreach (var line in lines)
                                    {
                                        line.Selected = line.Ps.X >= x && line.Ps.X <= X &&
                                                        line.Ps.Y >= y && line.Ps.Y <= Y &&
                                                        line.Pe.X >= x && line.Pe.X <= X &&
                                                        line.Pe.Y >= y && line.Pe.Y <= Y &&
                                                        line.Layer.Visible;
                                    }
                                    if (lines.Any(i => !i.Selected))
                                    {
                                        foreach (var line in lines)
                                            line.Selected = false;
                                    }
                                }
                                else
                                {
                                    // Crossing mode selects every member of a touched group,
                                    // whatever its layer or layer visibility.
                                    foreach (var line in lines)
                                        line.Selected = true;
                                }
                            }


                            // Select new item (in temporary list and main list);
                            // Clear all other selected item in main list;
                            XglLine selectedLine = _elements.FirstOrDefault(i => i.Selected) as XglLine;
                            // The first selected element supplies the Z of the join reference
                            // vertex; when that element is not an XglLine the cast gives null and
                            // the reference is left unchanged.
                            if (selectedLine != null)
                            {
                                // The reference point is the grid point nearest the box centre;
                                // for the box 2..8 by 1..5 the centre passed in is (5,3).
                                XglVertex v = _grid.NearestXY(x + (X - x) / 2f, y + (Y - y) / 2f);
                                // JoinVertex is created the first time a reference point is
                                // needed.
                                if (_vars.JoinVertex == null)
                                    _vars.JoinVertex = new XglJoinVertex();
                                _vars.JoinVertex.RefVertex = new XglVertex(v.X, v.Y, selectedLine.Ps.Z);
                            }
                        }
                        // These reset steps run after any release in a non-Idle phase, even when
                        // no rectangle was drawn, so the command always ends on Up.
                        _temporary.Clear();
                        _modes.Remove(param.Mode.Key);
                        this.Cursor = Cursors.Default;
                    }
                    break;
                case MouseButtonType.Down:
                    // Down starts a new rectangle only from Idle; a Down in Phase1 is ignored.
                    if (param.Mode.Value == EditPhase.Idle)
                    {
                        // Clearing the info store and preview first leaves Vertex1 as the only
                        // anchor, the fixed corner for Move and Up.
                        _vars.ClearInfos();
                        _temporary.Clear();
                        _vars.AddInfos(DrawingInfo.Vertex1, param.WorldPnt.CloneEx());
                        this.Cursor = Cursors.Cross;
                        _modes.Update(param.Mode.Key, EditPhase.Phase1);
                    }
                    break;
                case MouseButtonType.Move:
                    // The preview is drawn only while the button is held, which is Phase1.
                    if (param.Mode.Value != EditPhase.Phase1)
                        break;

                    // The preview is rebuilt on every move, so afterwards _temporary holds exactly
                    // the filled rectangle and its outline.
                    _temporary.Clear();
                    // The colour shows the mode: Selection1 for a window drag to the right,
                    // Selection2 for a crossing drag, using the same comparison as winDir on
                    // release.
                    Color clr = _vars.GetVertex(DrawingInfo.Vertex1).X < param.WorldPnt.X ? XglGlobalVars.UsedColors[ColorAliasNames.Selection1] : XglGlobalVars.UsedColors[ColorAliasNames.Selection2];
                    // Temporary rectangle
                    XglObject tempR = new XglObject() { Mode = GLMode.GL_TRIANGLES, LineStipple = false, Marker = ElementsMarker.Temporary };
                    // Filled rectangle made of triangles between the anchor and the current
                    // pointer.
                    tempR.Append(XglHelper.DrawRectangle2T(_vars.GetVertex(DrawingInfo.Vertex1), param.WorldPnt, clr, 0.4f), false);
                    _temporary.Add(tempR);
                    // Stippled outline drawn as a line strip over the fill.
                    XglObject tempL = new XglObject() { Mode = GLMode.GL_LINE_STRIP, LineStipple = true, Marker = ElementsMarker.Temporary };
                    tempL.Append(XglHelper.DrawRectangleL(_vars.GetVertex(DrawingInfo.Vertex1), param.WorldPnt, XglGlobalVars.UsedColors[ColorAliasNames.AreaLine], 1f), false);
                    _temporary.Add(tempL);
                    break;
            }
        }
        /// <summary>
        /// Moves the selected elements: Down in Idle captures the selection and base point
        /// (Phase1), the first Up goes to Phase2, Move in Phase2 previews, the next Up goes to
        /// Phase3, and an Up in Phase3 applies the translation and returns to idle through CmdIdle.
        /// </summary>
        void MouseMoveSelected(XglMouseDrawingParams param)
        {
            XglVertex v = null;
            switch (param.MButton)
            {
                case MouseButtonType.Up:
                    var curr_mode = param.Mode;
                    if (curr_mode.Value == EditPhase.Phase1)
                    {
                        // Hovered items are cleared once the base point is fixed.
                        _vars.Hovered.Clear();
                        _modes.Update(param.Mode.Key, EditPhase.Phase2);
                        ShowInputBox("");
                    }
                    else
                    if (curr_mode.Value == EditPhase.Phase2)
                    {
                        _modes.Update(param.Mode.Key, EditPhase.Phase3);
                        ShowInputBox("");
                    }
                    else if (curr_mode.Value != EditPhase.Phase3)
                        this.ShowInputBox("");
                    else
                    {
                        // The target point is captured with the caller's link type.
                        v = CapturePoint(param.WorldPnt, param.Link, param.Mode);
                        // With DrawHV the target is held to the dominant axis from the base.
                        // Example: base (0,0) and target (5,2): 5 > 2, so Y becomes 0 and the move
                        // is purely horizontal by 5.
                        if (param.DrawHV)
                        {
                            XglVertex p1 = _vars.GetVertex(DrawingInfo.Vertex1);
                            if (Math.Abs(p1.X - v.X) > Math.Abs(p1.Y - v.Y))
                                v.Y = p1.Y;
                            else
                                v.X = p1.X;
                        }

                        // The offset is target minus the base in Vertex1, and every element is
                        // translated by this same vector.
                        float dx = v.X - _vars.GetVertex(DrawingInfo.Vertex1).X;
                        float dy = v.Y - _vars.GetVertex(DrawingInfo.Vertex1).Y;
                        float dz = v.Z - _vars.GetVertex(DrawingInfo.Vertex1).Z;

                        this.Cursor = Cursors.WaitCursor;
                        foreach (var elm in _vars.SelToMove)
                        {
                            if (elm is XglLine line)
                            {
                                line.Ps = new XglVertex(line.Ps.X + dx, line.Ps.Y + dy, line.Ps.Z + dz);
                                line.Pe = new XglVertex(line.Pe.X + dx, line.Pe.Y + dy, line.Pe.Z + dz);
                                // MovePoint is reset after the line's endpoints change.
                                line.MovePoint = null;
                                // Listeners get one Modified notification per moved line; notes
                                // raise no event here.
                                OnChangeLine?.Invoke(this, (XglLine)elm, ObjectOperations.Modified);
                            }
                            else if (elm is XglNote note)
                            {
                                // Notes move in X and Y, and their region is re-anchored at the
                                // new position with the same size.
                                note.Position = new XglVertex(note.Position.X + dx, note.Position.Y + dy, note.Position.Z);
                                note.Region = new RectangleF(new PointF(note.Position.X, note.Position.Y), note.Region.Size.CloneEx());
                            }
                        }
                        // RTreeInit runs after all coordinates have changed, so it sees the final
                        // positions.
                        RTreeInit();
                        CmdIdle();
                        this.Cursor = Cursors.Default;
                    }
                    break;
                case MouseButtonType.Down:
                    curr_mode = param.Mode;
                    // A move starts only from Idle; Down events in later phases do nothing, and
                    // the phases advance on Up events.
                    if (curr_mode.Value == EditPhase.Idle)
                    {
                        ClearMarkers();
                        _temporary.Clear();
                        // All history entries of this move share one HH:mm:ss timestamp.
                        string time = DateTime.Now.ToString("HH:mm:ss");
                        // Selected elements of any type are collected, but only lines and notes
                        // are moved later.
                        List<XglDrawObject> selectedItems = this._elements.Where(i => i.Selected).ToList();
                        // SelToMove is refilled from the current selection, replacing any earlier
                        // set.
                        _vars.SelToMove.Clear();
                        foreach (XglDrawObject item in selectedItems)
                        {
                            _vars.SelToMove.Add(item);
                            this._history.Append(item, ObjectOperations.Modified, time);
                        }
                        // The base point is always captured with snapping, whatever param.Link
                        // says.
                        v = CapturePoint(param.WorldPnt, LinkType.Snap, param.Mode);
                        _vars.ClearInfos();
                        // Vertex1 (base) and Vertex2 (current target) start at the same point, so
                        // the rubber-band line begins with zero length.
                        _vars.AddInfos(DrawingInfo.Vertex1, v.CloneEx());
                        _vars.AddInfos(DrawingInfo.Vertex2, v.CloneEx());
                        this.Cursor = Cursors.NoMove2D;
                        _modes.Update(param.Mode.Key, EditPhase.Phase1);
                    }
                    break;
                case MouseButtonType.Move:
                {
                    curr_mode = param.Mode;
                    // The preview follows the pointer only in Phase2, between the first and second
                    // release.
                    if (curr_mode.Value != EditPhase.Phase2)
                        break;

                    v = CapturePoint(param.WorldPnt, LinkType.Snap, param.Mode);
                    // The same dominant-axis rule as on commit, skipped when no point was
                    // captured.
                    if (param.DrawHV && v != null)
                    {
                        XglVertex p1 = _vars.GetVertex(DrawingInfo.Vertex1);
                        if (Math.Abs(p1.X - v.X) > Math.Abs(p1.Y - v.Y))
                            v.Y = p1.Y;
                        else
                            v.X = p1.X;
                    }

                    // Without a captured point the previous preview stays on screen.
                    if (v == null)
                        break;
                    float dx = v.X - _vars.GetVertex(DrawingInfo.Vertex1).X;
                    float dy = v.Y - _vars.GetVertex(DrawingInfo.Vertex1).Y;
                    float dz = v.Z - _vars.GetVertex(DrawingInfo.Vertex1).Z;

                    // The preview is rebuilt on each move: each line adds its two shifted
                    // endpoints as one GL_LINES segment, and notes have no preview.
                    _temporary.Clear();
                    XglObject temp = new XglObject() { Mode = GLMode.GL_LINES };
                    foreach (var elm in _vars.SelToMove)
                    {
                        if (elm is XglLine line)
                        {
                            XglVertex newBeforeP = new XglVertex(line.Ps.X + dx, line.Ps.Y + dy, line.Ps.Z + dz);
                            XglVertex newAfterP = new XglVertex(line.Pe.X + dx, line.Pe.Y + dy, line.Pe.Z + dz);
                            temp.Append(newBeforeP, XglGlobalVars.UsedColors[ColorAliasNames.Edges], 1f);
                            temp.Append(newAfterP, XglGlobalVars.UsedColors[ColorAliasNames.Edges], 1f);
                        }
                    }
                    _temporary.Add(temp);
                    // Vertex2 tracks the current target so the rubber-band line from base to
                    // target is redrawn.
                    _vars.AddInfos(DrawingInfo.Vertex2, v);
                    XglObject moving = new XglObject() { Mode = GLMode.GL_LINES };
                    moving.Append(_vars.GetVertex(DrawingInfo.Vertex1), XglGlobalVars.UsedColors[ColorAliasNames.Edges], 1f);
                    moving.Append(_vars.GetVertex(DrawingInfo.Vertex2), XglGlobalVars.UsedColors[ColorAliasNames.Edges], 1f);
                    _temporary.Add(moving);
                    break;
                }
            }
        }

        /// <summary>
        /// Places the elements already held in _vars.SelToMove: Down in Idle fixes the base point,
        /// the first Up goes to Phase2, Move in Phase2 previews, the next Up goes to Phase3, and
        /// any later Up translates the elements, reports them as Added and ends the command. Down
        /// does not fill SelToMove, so the elements to place must be put there before the command
        /// starts.
        /// </summary>
        void MouseMoveCopied(XglMouseDrawingParams param)
        {
            switch (param.MButton)
            {
                case MouseButtonType.Up:
                    var curr_mode = param.Mode;
                    if (curr_mode.Value == EditPhase.Phase1)
                    {
                        _vars.Hovered.Clear();
                        _modes.Update(param.Mode.Key, EditPhase.Phase2);
                    }
                    else
                    if (curr_mode.Value == EditPhase.Phase2)
                    {
                        _modes.Update(param.Mode.Key, EditPhase.Phase3);
                    }
                    else
                    {
                        // Any Up outside Phase1 and Phase2 applies the placement, whereas
                        // MouseMoveSelected requires Phase3.
                        XglVertex v = CapturePoint(param.WorldPnt, param.Link, param.Mode);

                        // Dominant-axis rule: with base (0,0) and target (1,4), X becomes 0 and
                        // the copy moves only vertically.
                        if (param.DrawHV)
                        {
                            XglVertex p1 = _vars.GetVertex(DrawingInfo.Vertex1);
                            if (Math.Abs(p1.X - v.X) > Math.Abs(p1.Y - v.Y))
                                v.Y = p1.Y;
                            else
                                v.X = p1.X;
                        }

                        // The offset from the base in Vertex1 is applied to every element in
                        // SelToMove.
                        float dx = v.X - _vars.GetVertex(DrawingInfo.Vertex1).X;
                        float dy = v.Y - _vars.GetVertex(DrawingInfo.Vertex1).Y;
                        float dz = v.Z - _vars.GetVertex(DrawingInfo.Vertex1).Z;
                        this.Cursor = Cursors.WaitCursor;
                        foreach (var elm in _vars.SelToMove)
                        {
                            if (elm is XglLine line)
                            {
                                line.Ps = new XglVertex(line.Ps.X + dx, line.Ps.Y + dy, line.Ps.Z + dz);
                                line.Pe = new XglVertex(line.Pe.X + dx, line.Pe.Y + dy, line.Pe.Z + dz);
                                line.MovePoint = null;
                            }
                            else if (elm is XglNote note)
                            {
                                // Here notes are shifted in Z as well as X and Y.
                                note.Position = new XglVertex(note.Position.X + dx, note.Position.Y + dy, note.Position.Z + dz);
                                note.Region = new RectangleF(new PointF(note.Position.X, note.Position.Y), note.Region.Size.CloneEx());
                            }
                        }
                        // All placed elements are reported together as Added; then the spatial
                        // index is rebuilt and SelToMove is emptied, so the next placement starts
                        // with an empty set.
                        OnChangeLines?.Invoke(this, _vars.SelToMove, ObjectOperations.Added);
                        RTreeInit();
                        _vars.SelToMove.Clear();

                        _temporary.Clear();
                        // Removing the mode entry ends the command, and HideInputBox closes the
                        // box shown on Down.
                        _modes.Remove(param.Mode.Key);
                        HideInputBox();
                        this.Cursor = Cursors.Default;
                    }
                    break;
                case MouseButtonType.Down:
                    curr_mode = param.Mode;
                    // A placement starts only from Idle; the base point is snapped and stored as
                    // both Vertex1 and Vertex2.
                    if (curr_mode.Value == EditPhase.Idle)
                    {
                        ClearMarkers();
                        _temporary.Clear();
                        ShowInputBox("");
                        string time = DateTime.Now.ToString("HH:mm:ss");
                        XglVertex v = CapturePoint(param.WorldPnt, LinkType.Snap, param.Mode);
                        _vars.ClearInfos();
                        _vars.AddInfos(DrawingInfo.Vertex1, v.CloneEx());
                        _vars.AddInfos(DrawingInfo.Vertex2, v.CloneEx());
                        this.Cursor = Cursors.NoMove2D;
                        _modes.Update(param.Mode.Key, EditPhase.Phase1);
                    }
                    break;
                case MouseButtonType.Move:
                    curr_mode = param.Mode;
                    // The preview follows the pointer only in Phase2.
                    if (curr_mode.Value != EditPhase.Phase2)
                        break;

                    // Unlike MouseMoveSelected, the preview point uses the caller's link type
                    // rather than snapping.
                    XglVertex vt = CapturePoint(param.WorldPnt, param.Link, param.Mode);

                    if (param.DrawHV)
                    {
                        XglVertex p1 = _vars.GetVertex(DrawingInfo.Vertex1);
                        if (Math.Abs(p1.X - vt.X) > Math.Abs(p1.Y - vt.Y))
                            vt.Y = p1.Y;
                        else
                            vt.X = p1.X;
                    }

                    float dx1 = vt.X - _vars.GetVertex(DrawingInfo.Vertex1).X;
                    float dy1 = vt.Y - _vars.GetVertex(DrawingInfo.Vertex1).Y;
                    float dz1 = vt.Z - _vars.GetVertex(DrawingInfo.Vertex1).Z;

                    // The preview is rebuilt on every move, drawing each line of SelToMove at its
                    // shifted position plus the rubber-band line from base to target.
                    _temporary.Clear();
                    XglObject temp = new XglObject() { Mode = GLMode.GL_LINES };
                    foreach (var elm in _vars.SelToMove)
                    {
                        if (elm is XglLine line)
                        {
                            XglVertex newBeforeP = new XglVertex(line.Ps.X + dx1, line.Ps.Y + dy1, line.Ps.Z + dz1);
                            XglVertex newAfterP = new XglVertex(line.Pe.X + dx1, line.Pe.Y + dy1, line.Pe.Z + dz1);
                            temp.Append(newBeforeP, XglGlobalVars.UsedColors[ColorAliasNames.Edges], 1f);
                            temp.Append(newAfterP, XglGlobalVars.UsedColors[ColorAliasNames.Edges], 1f);
                        }
                    }
                    _temporary.Add(temp);
                    _vars.AddInfos(DrawingInfo.Vertex2, vt);
                    XglObject moving = new XglObject() { Mode = GLMode.GL_LINES };
                    moving.Append(_vars.GetVertex(DrawingInfo.Vertex1), XglGlobalVars.UsedColors[ColorAliasNames.Edges], 1f);
                    moving.Append(_vars.GetVertex(DrawingInfo.Vertex2), XglGlobalVars.UsedColors[ColorAliasNames.Edges], 1f);
                    _temporary.Add(moving);
                    break;
            }
        }

        /// <summary>
        /// Same placement flow as MouseMoveCopied but with no horizontal/vertical rule and no input
        /// box; an Up in a phase other than Phase1, Phase2 or Phase3 does nothing.
        /// </summary>
        void MouseMoveCopied_Backup(XglMouseDrawingParams param)
        {
            switch (param.MButton)
            {
                case MouseButtonType.Up:
                    var curr_mode = param.Mode;
                    if (curr_mode.Value == EditPhase.Phase1)
                    {
                        _vars.Hovered.Clear();
                        _modes.Update(param.Mode.Key, EditPhase.Phase2);
                    }
                    else
                    if (curr_mode.Value == EditPhase.Phase2)
                    {
                        _modes.Update(param.Mode.Key, EditPhase.Phase3);
                    }
                    else if (curr_mode.Value != EditPhase.Phase3)
                        break;
                    else
                    {
                        // The offset comes straight from the captured point, with no axis
                        // constraint.
                        XglVertex v = CapturePoint(param.WorldPnt, param.Link, param.Mode);

                        float dx = v.X - _vars.GetVertex(DrawingInfo.Vertex1).X;
                        float dy = v.Y - _vars.GetVertex(DrawingInfo.Vertex1).Y;
                        float dz = v.Z - _vars.GetVertex(DrawingInfo.Vertex1).Z;
                        this.Cursor = Cursors.WaitCursor;
                        foreach (var elm in _vars.SelToMove)
                        {
                            if (elm is XglLine line)
                            {
                                line.Ps = new XglVertex(line.Ps.X + dx, line.Ps.Y + dy, line.Ps.Z + dz);
                                line.Pe = new XglVertex(line.Pe.X + dx, line.Pe.Y + dy, line.Pe.Z + dz);
                                line.MovePoint = null;
                            }
                            else if (elm is XglNote note)
                            {
                                note.Position = new XglVertex(note.Position.X + dx, note.Position.Y + dy, note.Position.Z + dz);
                                note.Region = new RectangleF(new PointF(note.Position.X, note.Position.Y), note.Region.Size.CloneEx());
                            }
                        }
                        // Placed elements are reported as Added before the spatial index is
                        // rebuilt and SelToMove is cleared.
                        OnChangeLines?.Invoke(this, _vars.SelToMove, ObjectOperations.Added);
                        RTreeInit();
                        _vars.SelToMove.Clear();

                        _temporary.Clear();
                        _modes.Remove(param.Mode.Key);
                        this.Cursor = Cursors.Default;
                    }
                    break;
                case MouseButtonType.Down:
                    curr_mode = param.Mode;
                    // The base point is snapped and stored as both Vertex1 and Vertex2, so the
                    // rubber band starts with zero length.
                    if (curr_mode.Value == EditPhase.Idle)
                    {
                        ClearMarkers();
                        _temporary.Clear();
                        string time = DateTime.Now.ToString("HH:mm:ss");
                        XglVertex v = CapturePoint(param.WorldPnt, LinkType.Snap, param.Mode);
                        _vars.ClearInfos();
                        _vars.AddInfos(DrawingInfo.Vertex1, v.CloneEx());
                        _vars.AddInfos(DrawingInfo.Vertex2, v.CloneEx());
                        this.Cursor = Cursors.NoMove2D;
                        _modes.Update(param.Mode.Key, EditPhase.Phase1);
                    }
                    break;
                case MouseButtonType.Move:
                {
                    curr_mode = param.Mode;
                    if (curr_mode.Value != EditPhase.Phase2)
                        break;

                    // Preview offsets here use the raw pointer position, while Vertex2 below takes
                    // the captured point.
                    float dx1 = param.WorldPnt.X - _vars.GetVertex(DrawingInfo.Vertex1).X;
                    float dy1 = param.WorldPnt.Y - _vars.GetVertex(DrawingInfo.Vertex1).Y;
                    float dz1 = param.WorldPnt.Z - _vars.GetVertex(DrawingInfo.Vertex1).Z;
                    _temporary.Clear();
                    XglObject temp = new XglObject() { Mode = GLMode.GL_LINES };
                    foreach (var elm in _vars.SelToMove)
                    {
                        if (elm is XglLine line)
                        {
                            XglVertex newBeforeP = new XglVertex(line.Ps.X + dx1, line.Ps.Y + dy1, line.Ps.Z + dz1);
                            XglVertex newAfterP = new XglVertex(line.Pe.X + dx1, line.Pe.Y + dy1, line.Pe.Z + dz1);
                            temp.Append(newBeforeP, XglGlobalVars.UsedColors[ColorAliasNames.Edges], 1f);
                            temp.Append(newAfterP, XglGlobalVars.UsedColors[ColorAliasNames.Edges], 1f);
                        }
                    }
                    _temporary.Add(temp);
                    // The captured point becomes Vertex2, the end of the rubber-band line drawn
                    // from the base.
                    XglVertex v = CapturePoint(param.WorldPnt, param.Link, param.Mode);
                    _vars.AddInfos(DrawingInfo.Vertex2, v);
                    XglObject moving = new XglObject() { Mode = GLMode.GL_LINES };
                    moving.Append(_vars.GetVertex(DrawingInfo.Vertex1), XglGlobalVars.UsedColors[ColorAliasNames.Edges], 1f);
                    moving.Append(_vars.GetVertex(DrawingInfo.Vertex2), XglGlobalVars.UsedColors[ColorAliasNames.Edges], 1f);
                    _temporary.Add(moving);
                    break;
                }
            }
        }
    }
}
