/*
 * Mouse handlers for the interactive draw and view modes of the draw box. Each takes an
 * XglMouseDrawingParams holding the button event (Up, Down or Move) and a mode entry whose
 * EditPhase drives a small state machine kept in _modes. Picked points, radius and angles persist
 * between events in _vars, and rubber-band previews are rebuilt into _temporary on each move. When
 * a shape is finished its segments become XglLine objects that are announced through
 * OnChangeLines, added to _elements and _history, and followed by RTreeInit and a repaint. The pan
 * and arc-rotate handlers change the view instead of adding geometry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using XglLibrary.Classes;
using XglLibrary.Classes.ArcBall;
using XglLibrary.Classes.GraphicElements.Charset;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Classes.Scenes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Windows.Forms.VisualStyles;
using DevExpress.Utils;
using XglLibrary.Classes.General.Parameters;
using static XglLibrary.Classes.XglGlobalVars;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using static XglLibrary.Classes.HelpersAndGlobals.XglHelper;
using GlmNet;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors;

namespace XglLibrary.Controls
{
    public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl
    {
        #region " MOUSE DRAWINGS "
        /// <summary>
        /// Two clicks place a circle: the first press fixes the centre and the second release fixes
        /// the radius, which is then stored as a chain of line segments sharing one group id.
        /// </summary>
        private void MouseDrawCircle(XglMouseDrawingParams param)
        {
            switch (param.MButton)
            {
                case MouseButtonType.Up:
                    // A press in Idle moves the mode to Phase1, so the release that ends that same
                    // press only advances to Phase2, and the next release is the one that commits.
                    if (param.Mode.Value == EditPhase.Idle) return;
                    if (param.Mode.Value == EditPhase.Phase1)
                    {
                        _modes.Update(param.Mode.Key, EditPhase.Phase2);
                        return;
                    }

                    // The committed radius uses the snapped point, while the Move preview measures
                    // to the raw cursor point, so the final circle can differ slightly from the
                    // last preview when snapping moves the point.
                    var pnt = CapturePoint(param.WorldPnt, LinkType.Snap, param.Mode);
                    var radius = (float)XglHelper.Distance2D(_vars.GetVertex(DrawingInfo.Vertex1), pnt);
                    // A positive Radius in the params overrides the mouse distance, so a typed
                    // value wins; zero or a negative value keeps the distance measured with the
                    // mouse.
                    if (param.Radius > 0) radius = param.Radius;
                    var items = new List<XglDrawObject>();
                    _temporary.Clear();
                    var points = XglHelper.DrawCircleL(_vars.GetVertex(DrawingInfo.Vertex1), radius, _params.Layer.Color);
                    _group_order = 1;
                    XglLine line = null;
                    // New IDs continue from the largest existing ID, or start at 1 on an empty
                    // element list, so IDs within one shape are consecutive; for example, with a
                    // maximum ID of 41 the first segment gets 42.
                    var ind = _elements.Count > 0 ? _elements.Max(i => i.ID) + 1 : 1;
                    // Each point after the first ends the current line and, unless it is the last
                    // point, starts the next one at the same position, so n points give n-1
                    // connected segments; for example, points p0..p3 give p0-p1, p1-p2 and p2-p3.
                    // With one point or none, no line is added.
                    for (var i = 0; i < points.Count; i++)
                    {
                        if (i % 2 == 0)
                        {
                            // Only the first point reaches the null branch; it opens the first
                            // segment without closing anything.
                            if (line == null)
                            {
                                line = new XglLine(points[i], points[i], true)
                                {
                                    ID = ind++,
                                    GroupId = _group_counter,
                                    GroupOrder = _group_order++,
                                    Layer = _params.Layer,
                                    Background = _params.Layer.Name == LAYER_BACKGROUND_NAME
                                };
                                line.OnParamChanged += OnEventLineUpdateParams;
                            }
                            else
                            {
                                line.Pe = points[i];
                                items.Add(line);
                                line = new XglLine(points[i], points[i], true)
                                {
                                    ID = ind++,
                                    GroupId = _group_counter,
                                    GroupOrder = _group_order++,
                                    Layer = _params.Layer,
                                    Background = _params.Layer.Name == LAYER_BACKGROUND_NAME
                                };
                                line.OnParamChanged += OnEventLineUpdateParams;
                            }
                        }
                        else
                        {
                            // The final point only closes the open segment, so no zero-length line
                            // is left dangling after the loop.
                            if (i < points.Count - 1)
                            {
                                line.Pe = points[i];
                                items.Add(line);
                                line = new XglLine(points[i], points[i], true)
                                {
                                    ID = ind++,
                                    GroupId = _group_counter,
                                    GroupOrder = _group_order++,
                                    Layer = _params.Layer,
                                    Background = _params.Layer.Name == LAYER_BACKGROUND_NAME
                                };
                                line.OnParamChanged += OnEventLineUpdateParams;
                            }
                            else
                            {
                                line.Pe = points[i];
                                items.Add(line);
                            }
                        }
                    }
                    // Every segment above shares the old _group_counter value as its GroupId, so
                    // incrementing here gives the next shape its own group; GroupOrder counts the
                    // segments within the group from 1.
                    _group_counter++;
                    // Listeners are told about the new lines before they are put into _elements
                    // and the history.
                    OnChangeLines?.Invoke(this, items, ObjectOperations.Added);
                    // One timestamp string is taken for the whole batch, so all segments of this
                    // circle are logged in history with the same time.
                    var tt = DateTime.Now.ToString("HH:mm:ss");
                    foreach (var item in items)
                    {
                        _elements.Add(item);
                        _history.Append(item, ObjectOperations.Added, tt);
                    }
                    _temporary.Clear();
                    _modes.Remove(param.Mode.Key);
                    // The spatial index is rebuilt after _elements changes so later picking and
                    // snapping see the new segments.
                    RTreeInit();
                    ForceRepaint(true);
                    Cursor = Cursors.Default;
                    HideInputBox();
                    return;
                case MouseButtonType.Down:
                    // The first press stores the snapped centre as Vertex1 after clearing any info
                    // left from a previous shape, then switches to Phase1 and opens an empty input
                    // box.
                    if (param.Mode.Value == EditPhase.Idle)
                    {
                        var pn = CapturePoint(param.WorldPnt, LinkType.Snap, param.Mode);
                        _temporary.Clear();
                        _vars.ClearInfos();
                        _vars.AddInfos(DrawingInfo.Vertex1, pn);
                        Cursor = Cursors.Cross;
                        _modes.Update(param.Mode.Key, EditPhase.Phase1);
                        ShowInputBox("");
                    }
                    break;

                case MouseButtonType.Move:
                    // Previews are drawn only in Phase2, that is, after the first press has been
                    // released.
                    if (param.Mode.Value != EditPhase.Phase2) return;
                    // The preview radius is measured to the raw cursor point without snapping.
                    var radius1 = (float)XglHelper.Distance2D(_vars.GetVertex(DrawingInfo.Vertex1), param.WorldPnt);
                    _temporary.Clear();
                    var tempObject = new XglObject()
                    {
                        Mode = GLMode.GL_LINES,
                        LineStipple = true,
                        Marker = ElementsMarker.Temporary
                    };
                    tempObject.Append(_vars.GetVertex(DrawingInfo.Vertex1), UsedColors[ColorAliasNames.AreaLine]);
                    tempObject.Append(param.WorldPnt, UsedColors[ColorAliasNames.AreaLine]);
                    _temporary.Add(tempObject);
                    var tempObjectD = new XglObject()
                    {
                        Mode = GLMode.GL_LINE_LOOP,
                        Marker = ElementsMarker.Temporary
                    };
                    tempObjectD.Append(XglHelper.DrawCircleL(_vars.GetVertex(DrawingInfo.Vertex1), radius1, UsedColors[ColorAliasNames.Edges]), UsedColors[ColorAliasNames.Edges]);
                    _temporary.Add(tempObjectD);
                    // The temporary line is only used to get its length and midpoint for the
                    // on-screen distance label, drawn at twice the marker size.
                    var distance = new XglLine(_vars.GetVertex(DrawingInfo.Vertex1), param.WorldPnt, true);
                    var mrk = _mrk_size * 2;
                    var pmiddle = XglHelper.MiddlePoint(distance);
                    var tempAsString =
                        XglHelper.DrawString(
                            new XglStringParameters(distance.Length.ToString("0.00"), pmiddle, mrk, UsedColors[ColorAliasNames.Distance]), out var _);
                    // The glyph vertices are replaced by clones and each glyph object is tagged
                    // Temporary, so the label is treated like the rest of the preview geometry.
                    foreach (var t in tempAsString)
                    {
                        for (int i = 0; i < t.Vertices.Count; i++)
                        {
                            t.Vertices[i] = t.Vertices[i].CloneEx();
                            t.Marker = ElementsMarker.Temporary;
                        }
                    }
                    _temporary.AddRange(tempAsString);
                    break;
            }
        }
        /// <summary>
        /// Three presses draw an arc: centre, then a start point that fixes radius and start angle,
        /// then an end direction; the release in Phase3 commits the arc as grouped line segments.
        /// </summary>
        private void MouseDrawArc(XglMouseDrawingParams param)
        {
            switch (param.MButton)
            {
                case MouseButtonType.Up:
                    // Releases in every other phase are ignored; the phase changes for the arc
                    // happen on presses.
                    if (param.Mode.Value != EditPhase.Phase3) return;
                    {
                        _temporary.Clear();
                        // The snapped release point only gives a direction: the end point pnt3 is
                        // placed on the circle along the line from the centre toward it, at the
                        // stored radius.
                        var pnt = CapturePoint(param.WorldPnt, LinkType.Snap, param.Mode);
                        var line1 = new XglLine(_vars.GetVertex(DrawingInfo.Vertex1), _vars.GetVertex(DrawingInfo.Vertex2), true);
                        var line2 = new XglLine(_vars.GetVertex(DrawingInfo.Vertex1), pnt, true);
                        var pnt2 = XglHelper.GetPointEx(_vars.GetVertex(DrawingInfo.Vertex1), (float)line2.AngleX,
                            (float)_vars.GetInfos(DrawingInfo.Radius));
                        var tempObject2 = new XglObject()
                        {
                            Mode = GLMode.GL_LINES,
                            Marker = ElementsMarker.Temporary,
                            LineStipple = false
                        };
                        float angle;
                        if (line2.AngleX > 0)
                            angle = (float)(line2.AngleX - (float)_vars.GetInfos(DrawingInfo.LineAngle1));
                        else
                            angle = (float)(360 + line2.AngleX - (float)_vars.GetInfos(DrawingInfo.LineAngle1));
                        if (angle < 0) angle = 360 + angle;
                        angle %= 360;
                        var items = new List<XglDrawObject>();
                        var tline = new XglLine(_vars.GetVertex(DrawingInfo.Vertex1), pnt, true);
                        var pnt3 = new XglVertex(_vars.GetVertex(DrawingInfo.Vertex1).Vec3() +
                                                 tline.UnitVector().Vec3() * (float)_vars.GetInfos(DrawingInfo.Radius));
                        // This DrawArcL overload takes the centre, the start point Vertex2, the
                        // projected end point and the radius, and returns the points along the
                        // arc.
                        var points = DrawArcL(_vars.GetVertex(DrawingInfo.Vertex1), _vars.GetVertex(DrawingInfo.Vertex2), pnt3, (float)_vars.GetInfos(DrawingInfo.Radius), UsedColors[ColorAliasNames.Edges]);

                        // A null result returns at once, after the preview has been cleared, with
                        // the mode left in Phase3 and nothing added.
                        if (points == null) return;
                        _group_order = 1;
                        XglLine line = null;
                        var ind = _elements.Count > 0 ? _elements.Max(i => i.ID) + 1 : 1;
                        // Same chaining as for the circle: consecutive arc points become connected
                        // segments, n points giving n-1 lines.
                        for (var i = 0; i < points.Count; i++)
                        {
                            if (i % 2 == 0)
                            {
                                if (line == null)
                                {
                                    line = new XglLine(points[i], points[i], true)
                                    {
                                        ID = ind++,
                                        GroupId = _group_counter,
                                        GroupOrder = _group_order++,
                                        Layer = _params.Layer,
                                        Background = _params.Layer.Name == LAYER_BACKGROUND_NAME
                                    };
                                    line.OnParamChanged += OnEventLineUpdateParams;
                                }
                                else
                                {
                                    line.Pe = points[i];
                                    items.Add(line);
                                    line = new XglLine(points[i], points[i], true)
                                    {
                                        ID = ind++,
                                        GroupId = _group_counter,
                                        GroupOrder = _group_order++,
                                        Layer = _params.Layer,
                                        Background = _params.Layer.Name == LAYER_BACKGROUND_NAME
                                    };
                                    line.OnParamChanged += OnEventLineUpdateParams;
                                }
                            }
                            else
                            {
                                if (i < points.Count - 1)
                                {
                                    line.Pe = points[i];
                                    items.Add(line);
                                    line = new XglLine(points[i], points[i], true)
                                    {
                                        ID = ind++,
                                        GroupId = _group_counter,
                                        GroupOrder = _group_order++,
                                        Layer = _params.Layer,
                                        Background = _params.Layer.Name == LAYER_BACKGROUND_NAME
                                    };
                                    line.OnParamChanged += OnEventLineUpdateParams;
                                }
                                else
                                {
                                    line.Pe = points[i];
                                    items.Add(line);

                                }
                            }
                        }
                        _group_counter++;
                        OnChangeLines?.Invoke(this, items, ObjectOperations.Added);
                        var tt = DateTime.Now.ToString("HH:mm:ss");
                        foreach (var item in items)
                        {
                            _elements.Add(item);
                            _history.Append(item, ObjectOperations.Added, tt);
                        }
                        // Unlike the circle, the arc also clears its stored vertices, radius and
                        // angle once it is committed.
                        _vars.ClearInfos();
                        _temporary.Clear();
                        _modes.Remove(param.Mode.Key);
                        Cursor = Cursors.Default;
                        ForceRepaint(true);
                        RTreeInit();
                        HideInputBox();
                    }
                    break;

                case MouseButtonType.Down:
                    // A press in Idle stores the snapped centre and moves to Phase1; the check
                    // below then decides whether this same press also records the start point.
                    if (param.Mode.Value == EditPhase.Idle)
                    {
                        var pnt = CapturePoint(param.WorldPnt, LinkType.Snap, param.Mode);
                        _temporary.Clear();
                        _vars.ClearInfos();
                        _vars.AddInfos(DrawingInfo.Vertex1, pnt);
                        Cursor = Cursors.Cross;
                        _modes.Update(param.Mode.Key, EditPhase.Phase1);
                    }
                    // In Phase1 the press fixes the start point; the radius and LineAngle1 are
                    // taken from the centre-to-start line and kept for every later step.
                    if (param.Mode.Value == EditPhase.Phase1)
                    {
                        var pnt = CapturePoint(param.WorldPnt, LinkType.Snap, param.Mode);
                        _vars.AddInfos(DrawingInfo.Vertex2, pnt);
                        _temporary.Clear();
                        var line = new XglLine(_vars.GetVertex(DrawingInfo.Vertex1), pnt, true);
                        // For example, a centre at (0,0) and a start point at (3,4) give a radius
                        // of 5.
                        _vars.AddInfos(DrawingInfo.Radius, (float)line.Length);
                        _vars.AddInfos(DrawingInfo.LineAngle1, (float)line.AngleX);
                        var tempObject = new XglObject()
                        {
                            Mode = GLMode.GL_LINES,
                            Marker = ElementsMarker.Temporary
                        };
                        tempObject.Append(_vars.GetVertex(DrawingInfo.Vertex1), UsedColors[ColorAliasNames.Edges]);
                        tempObject.Append(pnt, UsedColors[ColorAliasNames.Edges]);
                        _temporary.Add(tempObject);
                        Cursor = Cursors.Cross;
                        _modes.Update(param.Mode.Key, EditPhase.Phase2);
                    }
                    else if (param.Mode.Value == EditPhase.Phase2)
                    {
                        // The third press only advances to Phase3; the arc itself is built on the
                        // release that follows.
                        Cursor = Cursors.Cross;
                        _modes.Update(param.Mode.Key, EditPhase.Phase3);
                    }
                    // The input box is shown again on every press, whatever the phase.
                    ShowInputBox("");
                    break;

                case MouseButtonType.Move:
                    // In Phase1 Vertex2 follows the raw cursor so the dotted radius line can be
                    // drawn; the snapped value stored on the next press replaces it.
                    if (param.Mode.Value == EditPhase.Phase1)
                    {
                        _vars.AddInfos(DrawingInfo.Vertex2, param.WorldPnt);
                        _temporary.Clear();
                        var tempObject = new XglObject()
                        {
                            Mode = GLMode.GL_LINES,
                            LineStipple = true,
                            Marker = ElementsMarker.Temporary
                        };
                        tempObject.Append(_vars.GetVertex(DrawingInfo.Vertex1), UsedColors[ColorAliasNames.AreaLine]);
                        tempObject.Append(param.WorldPnt, UsedColors[ColorAliasNames.AreaLine]);
                        _temporary.Add(tempObject);
                    }
                    // In Phase2 the preview shows a radius line toward the cursor, cut to the
                    // stored radius, and the arc swept from the start angle to that direction.
                    if (param.Mode.Value == EditPhase.Phase2)
                    {
                        _temporary.Clear();
                        var pnt = param.WorldPnt;
                        var line1 = new XglLine(_vars.GetVertex(DrawingInfo.Vertex1), _vars.GetVertex(DrawingInfo.Vertex2), true);
                        var line2 = new XglLine(_vars.GetVertex(DrawingInfo.Vertex1), pnt, true);
                        var pnt2 = XglHelper.GetPointEx(_vars.GetVertex(DrawingInfo.Vertex1), (float)line2.AngleX,
                            (float)_vars.GetInfos(DrawingInfo.Radius));
                        var tempObject = new XglObject()
                        {
                            Mode = GLMode.GL_LINES,
                            Marker = ElementsMarker.Temporary
                        };
                        tempObject.Append(_vars.GetVertex(DrawingInfo.Vertex1), UsedColors[ColorAliasNames.AreaLine]);
                        tempObject.Append(pnt2, UsedColors[ColorAliasNames.AreaLine]);
                        _temporary.Add(tempObject);
                        var tempObject2 = new XglObject()
                        {
                            Mode = GLMode.GL_LINES,
                            Marker = ElementsMarker.Temporary,
                            LineStipple = false
                        };
                        // The sweep is the cursor angle minus the start angle, brought into
                        // 0..360; for example, with a start of 30, a cursor at 100 gives 70, a
                        // cursor at 10 gives -20 and then 340, and a cursor at -90 gives 360-90-30
                        // = 240.
                        float angle;
                        if (line2.AngleX > 0)
                            angle = (float)(line2.AngleX - (float)_vars.GetInfos(DrawingInfo.LineAngle1));
                        else
                            angle = (float)(360 + line2.AngleX - (float)_vars.GetInfos(DrawingInfo.LineAngle1));
                        if (angle < 0) angle = 360 + angle;
                        angle %= 360;
                        // This DrawArcL overload takes the centre, the radius, the start angle and
                        // the sweep computed above.
                        tempObject2.Append(XglHelper.DrawArcL(_vars.GetVertex(DrawingInfo.Vertex1), (float)_vars.GetInfos(DrawingInfo.Radius),
                                (float)_vars.GetInfos(DrawingInfo.LineAngle1)
                                , angle, UsedColors[ColorAliasNames.Edges]), UsedColors[ColorAliasNames.Edges]);
                        _temporary.Add(tempObject2);
                        var mrk = _mrk_size * 2;
                        // The radius label sits at the midpoint of the centre-to-start line, moved
                        // down and left by one marker size.
                        var pw = XglHelper.MiddlePoint(line1);
                        pw.X -= _mrk_size;
                        pw.Y -= _mrk_size;
                        var tempAsString =
                            XglHelper.DrawString(
                                new XglStringParameters(line1.Length.ToString("0.00"), pw, mrk, UsedColors[ColorAliasNames.Distance]), out var _);
                        _temporary.AddRange(tempAsString);
                    }
                    break;
            }
        }
        /// <summary>
        /// An axis-aligned rectangle from a first corner and an opposite corner, entered by mouse
        /// or as typed Size1 and Size2 offsets, is committed as grouped line segments.
        /// </summary>
        private void MouseDrawRectangle(XglMouseDrawingParams param)
        {
            switch (param.MButton)
            {
                case MouseButtonType.Up:
                {
                    if (param.Mode.Value == EditPhase.Idle) return;

                    // As with the circle, the release that ends the first press only moves Phase1
                    // to Phase2.
                    if (param.Mode.Value == EditPhase.Phase1)
                    {
                        _modes.Update(param.Mode.Key, EditPhase.Phase2);
                        return;
                    }
                    var pnt = CapturePoint(param.WorldPnt, LinkType.Snap, param.Mode);
                    var items = new List<XglDrawObject>();
                    // Segments are built only when a preview has been drawn (Move adds two
                    // temporary objects) or a size was typed; otherwise items stays empty, no
                    // group id is used, and the mode is still closed below.
                    if (_temporary.Count > 1 || param.Size1 != 0 || param.Size2 != 0)
                    {
                        _temporary.Clear();
                        // Typed sizes place the opposite corner relative to the first one at its
                        // Z; for example, a first corner at (10,5,0) with Size1 4 and Size2 3
                        // gives (14,8,0).
                        if (param.Size1 != 0 || param.Size2 != 0)
                        {
                            pnt = new XglVertex(_vars.GetVertex(DrawingInfo.Vertex1).X + param.Size1,
                                _vars.GetVertex(DrawingInfo.Vertex1).Y + param.Size2, _vars.GetVertex(DrawingInfo.Vertex1).Z);
                        }

                        var points = DrawRectangleL(_vars.GetVertex(DrawingInfo.Vertex1), pnt, _params.Layer.Color);
                        _group_order = 1;
                        XglLine line = null;
                        var ind = _elements.Count > 0 ? _elements.Max(i => i.ID) + 1 : 1;
                        // Points are read as separate pairs: each even index opens a line and the
                        // next odd index closes it, so (p0,p1), (p2,p3) and so on become
                        // independent segments, and a trailing unpaired point is dropped.
                        for (var i = 0; i < points.Count; i++)
                        {
                            if (i % 2 == 0)
                            {
                                line = new XglLine(points[i], points[i], true)
                                {
                                    ID = ind++,
                                    GroupId = _group_counter,
                                    GroupOrder = _group_order++,
                                    Layer = _params.Layer,
                                    Background = _params.Layer.Name == LAYER_BACKGROUND_NAME
                                };
                                line.OnParamChanged += OnEventLineUpdateParams;
                            }
                            else
                            {
                                line.Pe = points[i];
                                items.Add(line);
                            }
                        }
                        _group_counter++;
                    }
                    // Listeners are notified and the mode is closed even when items is empty.
                    OnChangeLines?.Invoke(this, items, ObjectOperations.Added);
                    var tt = DateTime.Now.ToString("HH:mm:ss");
                    foreach (var item in items)
                    {
                        _elements.Add(item);
                        _history.Append(item, ObjectOperations.Added, tt);
                    }
                    _temporary.Clear();
                    _modes.Remove(param.Mode.Key);
                    ForceRepaint(true);
                    RTreeInit();
                    HideInputBox();
                    Cursor = Cursors.Default;
                    return;

                }
                case MouseButtonType.Down:
                    if (param.Mode.Value == EditPhase.Idle)
                    {
                        var pn = CapturePoint(param.WorldPnt, LinkType.Snap, param.Mode);
                        _vars.ClearInfos();
                        _temporary.Clear();
                        _vars.AddInfos(DrawingInfo.Vertex1, pn);
                        // The Z of the first corner is stored so the preview can keep working in
                        // that plane.
                        _vars.AddInfos(DrawingInfo.ZPlane, pn.Z);
                        Cursor = Cursors.Cross;
                        _modes.Update(param.Mode.Key, EditPhase.Phase1);
                        ShowInputBox("");
                    }
                    break;

                case MouseButtonType.Move:
                    // The preview runs only in Phase2, after the first release.
                    if (param.Mode.Value != EditPhase.Phase2) return;
                {
                    _temporary.Clear();
                    var z = (float)_vars.GetInfos(DrawingInfo.ZPlane);
                    // _params.Zdraw is reset to the first corner's Z before the cursor point is
                    // captured for the preview.
                    if (z != _params.Zdraw)
                    {
                        _params.Zdraw = z;
                    }
                    var pnt = CapturePoint(param.WorldPnt, LinkType.Snap, param.Mode);
                    var tempObject = new XglObject()
                    {
                        Mode = GLMode.GL_LINES,
                        LineStipple = true,
                        Marker = ElementsMarker.Temporary
                    };
                    tempObject.Append(_vars.GetVertex(DrawingInfo.Vertex1), UsedColors[ColorAliasNames.AreaLine]);
                    tempObject.Append(pnt, UsedColors[ColorAliasNames.AreaLine]);
                    _temporary.Add(tempObject);
                    var tempObjectD = new XglObject()
                    {
                        Mode = GLMode.GL_LINE_LOOP,
                        Marker = ElementsMarker.Temporary
                    };
                    // The points of DrawRectangleL are drawn here as one line loop, next to the
                    // dotted diagonal from the first corner to the cursor.
                    tempObjectD.Append(DrawRectangleL(_vars.GetVertex(DrawingInfo.Vertex1), pnt, UsedColors[ColorAliasNames.Edges]), UsedColors[ColorAliasNames.Edges]);
                    _temporary.Add(tempObjectD);
                    break;
                }
            }
        }
        /// <summary>
        /// Pans the view: the press records the screen position and the release turns the screen
        /// offset into a world offset added to the view translation; moves in between change
        /// nothing.
        /// </summary>
        private void MouseDragArea(XglMouseDrawingParams param)
        {
            switch (param.MButton)
            {
                case MouseButtonType.Up:
                    // The release is handled in any phase. Screen Y grows downward, so the
                    // vertical offset is negated; for example, a press at (100,200) and a release
                    // at (130,180) give (30,20).
                    var dragDistanceX = param.ScreenPnt.X - _init_drag_pos.X;
                    var dragDistanceY = -1 * (param.ScreenPnt.Y - _init_drag_pos.Y);
                    var viewportName = _view_mode == ViewMode.Cad ? ViewPortNames.CadScreen : ViewPortNames.ViewerScreen;
                    var viewpot = _scene.ViewPorts[viewportName];
                    var identity = mat4.identity();
                    // The offset is unprojected with an identity model matrix, the projection of
                    // the active viewport (CAD or viewer), and its viewport vector.
                    var cords = glm.unProject(new vec3(dragDistanceX, dragDistanceY, 0), identity, viewpot.ProjectionMtx, viewpot.GetVPVector());
                    var dragDist = new XglVertex(cords[0], cords[1], 0);
                    // Z of the unprojected offset is set to 0 above, so only X and Y of the
                    // translation change.
                    _params.Transform.T.X += dragDist.X;
                    _params.Transform.T.Y += dragDist.Y;
                    _params.Transform.T.Z += dragDist.Z;

                    // When a zoom point is set, the zoom translation is copied from the new
                    // transform and BLPoint is set to its negation.
                    if (_mouse.Zoom.BLPoint != null)
                    {
                        _mouse.Zoom.TP.T = new XglPoint3D(_params.Transform.T);
                        _mouse.Zoom.BLPoint = new XglVertex(-1f * _mouse.Zoom.TP.T.Vec3());
                    }

                    OnUpdateParams?.Invoke(this, EventArgs.Empty);
                    // The stored start point is reset to (0,0) after every release.
                    _init_drag_pos = new Point();
                    _modes.Remove(param.Mode.Key);
                    Cursor = Cursors.Default;
                    return;

                case MouseButtonType.Down:
                    if (param.Mode.Value == EditPhase.Idle)
                    {
                        _init_drag_pos = new Point(param.ScreenPnt.X, param.ScreenPnt.Y);
                        // The pan cursor is built from an embedded resource stream on each press.
                        MemoryStream stream = new MemoryStream(XglLibrary.Properties.Resources.xgl_hand1);
                        Cursor = new Cursor(stream);
                        _modes.Update(param.Mode.Key, EditPhase.Phase1);
                    }
                    break;
            }
        }
        /// <summary>
        /// Forwards the press, movement and release to the arc ball so the view can be rotated
        /// while the button is held.
        /// </summary>
        private void MouseArcRotate(XglMouseDrawingParams param)
        {
            switch (param.MButton)
            {
                case MouseButtonType.Up:
                    if (param.Mode.Value == EditPhase.Idle) return;
                    _arc_ball.MouseUp(param.ScreenPnt.X, param.ScreenPnt.Y);
                    // Unlike the drawing handlers, this mode is set back to Idle instead of being
                    // removed from _modes.
                    _modes.Update(param.Mode.Key, EditPhase.Idle);
                    Cursor = Cursors.Default;
                    break;

                case MouseButtonType.Down:
                    if (param.Mode.Value != EditPhase.Idle) return;
                    // The arc ball bounds are set from the current GL control on each press, so a
                    // resized control is taken into account.
                    _arc_ball.SetBounds(_gclCurrent.Width, _gclCurrent.Height);
                    _arc_ball.MouseDown(param.ScreenPnt.X, param.ScreenPnt.Y);
                    Cursor = Cursors.NoMove2D;
                    _modes.Update(param.Mode.Key, EditPhase.Phase1);
                    break;

                // Moves are passed on only between press and release, while the mode is not Idle.
                case MouseButtonType.Move:
                    if (param.Mode.Value == EditPhase.Idle) return;
                    _arc_ball.MouseMove(param.ScreenPnt.X, param.ScreenPnt.Y);
                    break;
            }
        }
        #endregion
    }
}
