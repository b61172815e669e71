/*
 * Handles mouse-driven drawing in the CAD draw box for four tools: a distance measurement, a
 * single line, a rod rising along Z from a snapped point, and a chained polyline. Each handler
 * switches on whether the mouse went down, went up or moved, and advances a per-tool phase stored
 * in _modes from Idle through Phase1 and onward. They share _temporary for preview geometry, where
 * entry 0 is the rubber-band segment and any later entries are overlays such as dimension lines
 * and labels. Committed lines go into _elements, and the line being drawn is taken to be the last
 * element. Finished or changed lines are reported through OnChangeLine and recorded in _history
 * with a time stamp, then RTreeInit and ForceRepaint refresh the view.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SharpGL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using XglLibrary.Classes;
using XglLibrary.Classes.General;
using XglLibrary.Classes.General.Parameters;
using XglLibrary.Classes.GraphicElements.Charset;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Classes.Scenes;

namespace XglLibrary.Controls
{
    public partial class XglDrawBox : XtraUserControl
    {
        /// <summary>
        /// Reports whether a segment reference is non-null, and by default shows a "Segment not
        /// found!" box when it is null, so callers can bail out after the user has been told.
        /// </summary>
        private bool LineExists(XglDrawObject line, bool show_message = true)
        {
            if (line == null)
            {
                if (show_message)
                    MessageBox.Show("Segment not found!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Measures between two picked points in three clicks. Down in Idle starts the segment and
        /// goes to Phase1, and Up goes to Phase2. Down in Phase2 goes to Phase3 and freezes the
        /// display, because Move only updates in Phase1 and Phase2. Down in Phase3 goes to Phase4,
        /// and the Up that follows clears the preview and returns to Idle.
        /// </summary>
        private void MouseDistance(XglMouseDrawingParams param)
        {
            XglVertex vertex = null;

            switch (param.MButton)
            {
                case MouseButtonType.Up:
                    {
                        // Only Phase1 and Phase4 react to a release; a release in Phase2 or Phase3
                        // leaves the state as it is.
                        if (param.Mode.Value == EditPhase.Phase1)
                        {
                            _modes.Update(param.Mode.Key, EditPhase.Phase2);
                        }
                        else if (param.Mode.Value == EditPhase.Phase4)
                        {
                            _temporary.Clear();
                            _modes.Update(param.Mode.Key, EditPhase.Idle);
                            Cursor = Cursors.Default;
                        }
                    }
                    break;
                case MouseButtonType.Down:
                    {
                        if (param.Mode.Value == EditPhase.Idle)
                        {
                            // The measurement exists only as a temporary GL_LINES object holding
                            // the start vertex; no element is created.
                            var dist = new XglObject
                            {
                                Mode = GLMode.GL_LINES,
                                Marker = ElementsMarker.Temporary
                            };
                            // The start point goes through CapturePoint with the active link type,
                            // so it may snap to the grid or a line feature instead of the raw
                            // cursor position.
                            vertex = CapturePoint(param.WorldPnt, param.Link, param.Mode);
                            dist.Append(vertex, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 1f);
                            _temporary.Add(dist);
                            _modes.Update(param.Mode.Key, EditPhase.Phase1);
                            Cursor = Cursors.Cross;
                        }
                        else if (param.Mode.Value == EditPhase.Phase2)
                        {
                            _modes.Update(param.Mode.Key, EditPhase.Phase3);
                        }
                        else if (param.Mode.Value == EditPhase.Phase3)
                        {
                            _modes.Update(param.Mode.Key, EditPhase.Phase4);
                        }
                    }
                    break;
                case MouseButtonType.Move:
                    {
                        if ((param.Mode.Value == EditPhase.Phase1) || (param.Mode.Value == EditPhase.Phase2))
                        {
                            // Drops the previous end vertex so that entry 0 is left holding only
                            // the start point before the new end is appended.
                            if (_temporary[0].Vertices.Count == 2)
                                _temporary[0].Vertices.RemoveAt(1);

                            if (_temporary[0].Vertices.Count == 1)
                            {
                                // The moving end is also captured through the link type, so the
                                // preview shows the snapped position.
                                vertex = CapturePoint(param.WorldPnt, param.Link, param.Mode);
                                _temporary[0].Append(vertex, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 1f);
                            }
                        }

                        if ((param.Mode.Value == EditPhase.Phase1) || (param.Mode.Value == EditPhase.Phase2))
                        {
                            // Deletes every overlay after the segment, counting down from the end
                            // so the remaining indices stay valid, then rebuilds the overlays from
                            // DrawDistance once both ends exist.
                            for (var i = _temporary.Count - 1; i > 0; i--)
                                _temporary.RemoveAt(i);

                            if (_temporary[0].Vertices.Count == 2)
                                _temporary.AddRange(DrawDistance(_temporary[0].Vertices[0], _temporary[0].Vertices[1]));
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Draws one straight line. Down in Idle creates a zero-length XglLine in _elements and a
        /// preview, then goes to Phase1. Up in Phase1 goes to Phase2, Move in Phase2 rubber-bands
        /// with a dimension, and the next Up commits or discards the line and returns to Idle.
        /// </summary>
        private void MouseDrawLine(XglMouseDrawingParams param)
        {
            XglVertex vertex = null;

            switch (param.MButton)
            {
                case MouseButtonType.Up:
                    {
                        // A release in Idle is ignored. The first release after the press only
                        // arms Phase2, and any later release ends the line.
                        if (param.Mode.Value != EditPhase.Idle)
                        {
                            if (param.Mode.Value == EditPhase.Phase1)
                            {
                                _modes.Update(param.Mode.Key, EditPhase.Phase2);
                            }
                            else
                            {
                                // The line created on Down was the last one added, so it is read
                                // back by position and cast to XglLine.
                                var line = (XglLine)_elements[_elements.Count - 1];
                                vertex = CapturePoint(param.WorldPnt, param.Link, param.Mode);

                                // The horizontal/vertical constraint keeps the axis with the
                                // larger offset from the start. For a start at (0,0) and a point
                                // at (5,2), |5| > |2|, so Y becomes 0 and the end is (5,0).
                                if (param.DrawHV && vertex != null)
                                {
                                    if (Math.Abs(_temporary[0].Vertices[0].X - vertex.X) > Math.Abs(_temporary[0].Vertices[0].Y - vertex.Y))
                                        vertex.Y = _temporary[0].Vertices[0].Y;
                                    else
                                        vertex.X = _temporary[0].Vertices[0].X;
                                }

                                if (vertex != null)
                                {
                                    var time = DateTime.Now.ToString("HH:mm:ss");
                                    // The end is stored as a new XglVertex built from the captured
                                    // coordinates, not as the captured object itself.
                                    line.Pe = new XglVertex(vertex.X, vertex.Y, vertex.Z);
                                    line.OnParamChanged += OnEventLineUpdateParams;

                                    // A line whose start equals its end is taken out of _elements,
                                    // and no event or history entry is written for it.
                                    if (line.Ps.Equals(line.Pe))
                                    {
                                        _elements.Remove(line);
                                    }
                                    else
                                    {
                                        OnChangeLine?.Invoke(this, line, ObjectOperations.Added);
                                        _history.Append(line, ObjectOperations.Added, time);
                                    }
                                }
                                else
                                {
                                    // If CapturePoint gives no point, the pending line is removed
                                    // so that no zero-length line stays behind.
                                    _elements.Remove(line);
                                }

                                _temporary.Clear();
                                _modes.Update(param.Mode.Key, EditPhase.Idle);
                                // Rebuilds the spatial index and repaints after _elements has
                                // changed, whether the line was added or removed.
                                RTreeInit();
                                ForceRepaint(true);
                                Cursor = Cursors.Default;
                            }
                        }
                    }
                    break;
                case MouseButtonType.Down:
                    {
                        if (param.Mode.Value == EditPhase.Idle)
                        {
                            vertex = CapturePoint(param.WorldPnt, param.Link, param.Mode);

                            // Clears the previous length and angle readouts before a new line
                            // starts.
                            _vars.ClearInfos();

                            var temp = new XglObject()
                            {
                                Mode = GLMode.GL_LINES,
                                Marker = ElementsMarker.Temporary
                            };

                            // The preview segment starts with this single vertex in the layer
                            // colour; Move appends and replaces its second vertex.
                            temp.Append(vertex, _params.Layer.Color, 1f);
                            _temporary.Add(temp);

                            // Start and end begin at the same point. The ID is one above the
                            // highest existing ID, or 1 when _elements is empty, so IDs 3, 7 and 5
                            // give 8.
                            var line = new XglLine(vertex, vertex, true)
                            {
                                ID = _elements.Count > 0 ? _elements.Max(i => i.ID) + 1 : 1,
                                Layer = _params.Layer,
                                Background = _params.Layer.Name == XglGlobalVars.LAYER_BACKGROUND_NAME
                            };
                            _elements.Add(line);

                            Cursor = Cursors.Cross;
                            _modes.Update(param.Mode.Key, EditPhase.Phase1);
                        }
                    }
                    break;
                case MouseButtonType.Move:
                    {
                        // Only Phase2, after the first release, draws the rubber band and
                        // dimension. Movement while the button is still held in Phase1 does
                        // nothing.
                        if (param.Mode.Value == EditPhase.Phase2)
                        {
                            if (_temporary[0].Vertices.Count == 2)
                                _temporary[0].Vertices.RemoveAt(1);

                            if (_temporary[0].Vertices.Count == 1)
                            {
                                if (param.DrawHV)
                                {
                                    // The constraint changes param.WorldPnt itself, so the length,
                                    // angle and preview below all use the constrained point.
                                    if (Math.Abs(_temporary[0].Vertices[0].X - param.WorldPnt.X) > Math.Abs(_temporary[0].Vertices[0].Y - param.WorldPnt.Y))
                                        param.WorldPnt.Y = _temporary[0].Vertices[0].Y;
                                    else
                                        param.WorldPnt.X = _temporary[0].Vertices[0].X;
                                }

                                _temporary[0].Append(param.WorldPnt, _params.Layer.Color, 1f);
                            }

                            var line = (XglLine)_elements[_elements.Count - 1];

                            // Length and angle are measured in 2D from the stored line start to
                            // the cursor and published through _vars as live drawing info.
                            double length = XglHelper.Distance2D(line.Ps, param.WorldPnt);
                            double angle = XglHelper.Angle(line.Ps, param.WorldPnt);

                            _vars.AddInfos(DrawingInfo.LineLength, length);
                            _vars.AddInfos(DrawingInfo.LineAngle1, angle);

                            // Keeps entry 0, the rubber-band segment, and deletes every overlay
                            // after it, working backward so earlier indices are not shifted.
                            for (var i = _temporary.Count - 1; i > 0; i--)
                                _temporary.RemoveAt(i);

                            // The dimension offset n is 2 × frustum width / SIZE_FACTOR, so it
                            // grows with the visible width. Zooming out to twice the width doubles
                            // the offset, which keeps the dimension at a similar size on screen.
                            var size = _scene.ViewPorts[ViewPortNames.CadScreen].Frustum.Size;
                            var nx = size.Width / XglGlobalVars.SIZE_FACTOR;
                            var n = nx * 2f;

                            var templine1 = new XglObject
                            {
                                Mode = GLMode.GL_LINES,
                                LineStipple = true,
                                Marker = ElementsMarker.Temporary
                            };

                            var pt1 = XglUtility.CloneEx<XglVertex>(_temporary[0].Vertices[0]);
                            // Adding 90 to the segment's angle gives the direction in which both
                            // extension lines leave the segment's ends.
                            var ang = XglHelper.Angle(pt1, _temporary[0].Vertices[1]) + 90f;
                            // pt2 lies n units from the start along that direction; pt4 is placed
                            // the same way from the end, so pt2 to pt4 runs parallel to the
                            // segment.
                            var pt2 = XglHelper.GetPointEx(pt1, ang, n);

                            // The overlays use the Distance colour at 0.6 alpha with stippling,
                            // which sets them apart from the solid layer-coloured preview.
                            templine1.Append(pt1, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
                            templine1.Append(pt2, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);

                            _temporary.Add(templine1);

                            var templine2 = new XglObject
                            {
                                Mode = GLMode.GL_LINES,
                                LineStipple = true,
                                Marker = ElementsMarker.Temporary
                            };

                            var pt3 = XglUtility.CloneEx<XglVertex>(_temporary[0].Vertices[1]);
                            var pt4 = XglHelper.GetPointEx(pt3, ang, n);

                            templine2.Append(pt3, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
                            templine2.Append(pt4, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);

                            _temporary.Add(templine2);

                            var templine3 = new XglObject
                            {
                                Mode = GLMode.GL_LINES,
                                LineStipple = true,
                                Marker = ElementsMarker.Temporary
                            };

                            // The third stippled line joins the two offset points and forms the
                            // dimension line that carries the label.
                            templine3.Append(pt2, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
                            templine3.Append(pt4, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);

                            _temporary.Add(templine3);

                            var size2 = _mrk_size * 2f;
                            // The label is centred on the dimension line with glyph size twice the
                            // marker size. The length is formatted with two decimals, so 12.345 is
                            // shown as "12.35".
                            var mpt = XglHelper.MiddlePoint(pt2, pt4);

                            var templist = XglHelper.DrawString(new XglStringParameters(length.ToString("0.00"), mpt, size2, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f), out var dmin);

                            foreach (var t in templist)
                            {
                                // Each glyph vertex is replaced by a CloneEx result, and the
                                // object is marked Temporary. The marker is set inside the vertex
                                // loop, so a glyph object with no vertices keeps its original
                                // marker.
                                for (var j = 0; j < t.Vertices.Count; j++)
                                {
                                    t.Vertices[j] = XglUtility.CloneEx<XglVertex>(t.Vertices[j]);
                                    t.Marker = ElementsMarker.Temporary;
                                }
                            }

                            _temporary.AddRange(templist);

                            ForceRepaint(true);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Creates a rod: a line that rises along Z from one snapped point. Move in Idle shows an X
        /// marker at the cursor. A left-button Down stores the snapped base in Vertex1, goes to
        /// Phase1 and opens the input box. An Up in Phase2 builds the line from Vertex1 and the
        /// stored LineLength, then returns to Idle.
        /// </summary>
        private void MouseDrawRod(XglMouseDrawingParams param)
        {
            XglVertex vertex = null;

            switch (param.MButton)
            {
                case MouseButtonType.Up:
                    {
                        if (param.Mode.Value == EditPhase.Phase2)
                        {
                            // The base comes from _vars rather than from the current mouse
                            // position, so the rod stands where the Down occurred.
                            vertex = _vars.GetVertex(DrawingInfo.Vertex1);

                            if (vertex != null)
                            {
                                var time = DateTime.Now.ToString("HH:mm:ss");
                                // The rod length is read from the LineLength info as a float and
                                // added to Z. For a base (1,2,0) and a length of 3, the end is
                                // (1,2,3).
                                var len = (float)_vars.GetInfos(DrawingInfo.LineLength);

                                // ID uses the same rule as elsewhere: highest existing ID plus
                                // one, or 1 when there are no elements.
                                var line = new XglLine
                                {
                                    ID = _elements.Count > 0 ? _elements.Max(i => i.ID) + 1 : 1,
                                    Ps = new XglVertex(vertex.X, vertex.Y, vertex.Z),
                                    Pe = new XglVertex(vertex.X, vertex.Y, vertex.Z + len),
                                    Layer = new XglLayer(_params.Layer)
                                };
                                line.OnParamChanged += OnEventLineUpdateParams;
                                _elements.Add(line);

                                OnChangeLine?.Invoke(this, line, ObjectOperations.Added);
                                _history.Append(line, ObjectOperations.Added, time);
                            }

                            // The preview is cleared and the mode returns to Idle even when
                            // Vertex1 is missing and no rod was created.
                            _temporary.Clear();
                            _modes.Update(param.Mode.Key, EditPhase.Idle);
                            Cursor = Cursors.Default;

                            RTreeInit();
                            ForceRepaint(true);
                        }
                    }
                    break;
                case MouseButtonType.Down:
                    {
                        // Only the left button starts a rod; other buttons pressed in Idle are
                        // ignored.
                        if ((param.Mode.Value == EditPhase.Idle) &&
                            (param.MouseInfo.Button == MouseButtons.Left))
                        {
                            // The base point always uses Snap, whatever link type was passed in,
                            // so rods start on grid positions whenever the grid returns one.
                            vertex = CapturePoint(param.WorldPnt, LinkType.Snap, param.Mode);
                            _vars.AddInfos(DrawingInfo.Vertex1, vertex);
                            _modes.Update(param.Mode.Key, EditPhase.Phase1);

                            float vLen = 0;
                            var lastLength = _vars.GetInfos(DrawingInfo.LineLength);

                            if (lastLength != null)
                            {
                                // The input box is prefilled with the last length, negated when
                                // ReverseZ is set; a last length of 5 shows "-5". The stored value
                                // itself is not changed here.
                                vLen = (float)lastLength;

                                if (_params.ReverseZ)
                                {
                                    vLen = -1f * vLen;
                                }
                            }

                            // The box starts empty when no length has been recorded yet.
                            ShowInputBox(lastLength == null ? "" : vLen.ToString());
                        }
                    }
                    break;
                case MouseButtonType.Move:
                    {
                        if (param.Mode.Value == EditPhase.Idle)
                        {
                            // In Idle the preview holds only the cursor marker and is rebuilt on
                            // every move.
                            _temporary.Clear();
                            var vp1 = _scene.ViewPorts[ViewPortNames.CadScreen];

                            var mtrk = _mrk_size;

                            var temp = new XglObject
                            {
                                Mode = GLMode.GL_LINES,
                                Marker = ElementsMarker.Cursor,
                                ViewPort = ViewPortNames.CadScreen,
                                LineStipple = false,
                            };

                            // The X marker is built around the origin at marker size, then each
                            // point is shifted to the cursor position.
                            var points = XglHelper.DrawX(mtrk, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 1f);

                            foreach (var p in points)
                            {
                                p.Translate(param.WorldPnt);
                            }

                            temp.Append(points, false);
                            _temporary.Add(temp);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Picks the point the cursor should lock onto for a link type. Line-based links use ln1
        /// and return null after the "Segment not found!" message when ln1 is missing. Snap falls
        /// back to the raw point, and Free or any unlisted link returns pt_curr unchanged.
        /// </summary>
        private XglVertex PeekPoint(XglVertex pt_curr, XglLine ln1, XglLine ln2, LinkType link)
        {
            XglVertex pnt = null;
            switch (link)
            {
                case LinkType.LineEndNearest:
                    if (LineExists(ln1))
                    {
                        if (ln1 != null)
                            pnt = ln1.GetNearestEnd(pt_curr);
                    }
                    break;
                case LinkType.LineEndFarther:
                    if (LineExists(ln1))
                    {
                        if (ln1 != null)
                            pnt = ln1.GetFartherEnd(pt_curr);
                    }
                    break;
                case LinkType.LineMiddle:
                    if (LineExists(ln1))
                    {
                        if (ln1 != null)
                            pnt = XglHelper.MiddlePoint(ln1);
                    }
                    break;
                case LinkType.LineOrtho:
                    // The orthogonal link projects ln2's start onto ln1. It falls back to the
                    // cursor point when ln2 is null or no intersection is returned, so this branch
                    // does not yield null.
                    if (ln2 != null)
                        pnt = XglHelper.OrthoIntersection(ln1, ln2.Ps, true);
                    if (pnt == null)
                        pnt = pt_curr;
                    break;
                case LinkType.LineIntersection:
                    if (LineExists(ln1))
                    {
                        if (ln1 != null)
                            XglHelper.Distance3D(ln1, pt_curr, out pnt);
                    }
                    break;
                case LinkType.Snap:
                    {
                        // The nearest grid point is found in XY only. Z is then copied from the
                        // cursor so the snapped point keeps its height.
                        pnt = _grid.NearestXY(pt_curr.X, pt_curr.Y);
                        if (pnt == null)
                            return pt_curr;

                        pnt.Z = pt_curr.Z;
                    }
                    break;
                case LinkType.Free:
                    pnt = pt_curr;
                    break;
                default:
                    pnt = pt_curr;
                    break;
            }

            return pnt;
        }

        /// <summary>
        /// Draws a chain of connected segments sharing _group_counter as GroupId, with increasing
        /// GroupOrder. One time stamp is taken per call and used for every history entry the call
        /// writes.
        /// </summary>
        private void MouseDrawPolyline(XglMouseDrawingParams param)
        {
            string time;
            XglVertex vertex;
            time = DateTime.Now.ToString("HH:mm:ss");

            switch (param.MButton)
            {
                case MouseButtonType.Up:
                    {
                        if (param.Mode.Value != EditPhase.Idle)
                        {
                            // Phase1 moves to Phase2 on the first release. Later releases run the
                            // else branch, which leaves the mode in Phase2, so Move keeps
                            // rubber-banding and each further release ends one segment and starts
                            // the next.
                            if (param.Mode.Value == EditPhase.Phase1)
                            {
                                _modes.Update(param.Mode.Key, EditPhase.Phase2);
                            }
                            else
                            {
                                var line = (XglLine)_elements[_elements.Count - 1];
                                vertex = CapturePoint(param.WorldPnt, param.Link, param.Mode);

                                if (param.DrawHV && vertex != null)
                                {
                                    if (Math.Abs(_temporary[0].Vertices[0].X - vertex.X) > Math.Abs(_temporary[0].Vertices[0].Y - vertex.Y))
                                        vertex.Y = _temporary[0].Vertices[0].Y;
                                    else
                                        vertex.X = _temporary[0].Vertices[0].X;
                                }

                                // A segment is finished only when a point was captured and there
                                // is a line to finish; otherwise only the cursor is reset.
                                if (vertex != null && _elements.Count > 0)
                                {
                                    line.Pe = vertex;

                                    // A zero-length segment, for example from releasing twice on
                                    // the same spot, is removed and reported as Removed both to
                                    // listeners and to history.
                                    if (line.Ps.Equals(line.Pe))
                                    {
                                        _elements.Remove(line);

                                        OnChangeLine?.Invoke(this, line, ObjectOperations.Removed);
                                        _history.Append(line, ObjectOperations.Removed, time);
                                    }
                                    else
                                    {
                                        // The preview restarts at the new vertex so the next
                                        // rubber band begins where this segment ended.
                                        _temporary.Clear();

                                        var temp = new XglObject
                                        {
                                            Mode = GLMode.GL_LINES,
                                            Marker = ElementsMarker.Temporary
                                        };
                                        temp.Append(vertex, _params.Layer.Color, 1f);
                                        _temporary.Add(temp);

                                        // The finished segment is reported as Modified because it
                                        // was already reported as Added when it was started.
                                        OnChangeLine?.Invoke(this, line, ObjectOperations.Modified);
                                        _history.Append(line, ObjectOperations.Modified, time);

                                        // The new segment's ID is the highest existing ID plus
                                        // two; with a highest ID of 7 it becomes 9. It joins the
                                        // same group at the next GroupOrder.
                                        var id = _elements.Count > 0 ? _elements.Max(i => i.ID) + 1 : 1;
                                        var newline = new XglLine(vertex, vertex, true)
                                        {
                                            ID = id + 1,
                                            GroupId = _group_counter,
                                            GroupOrder = _group_order++,
                                            Layer = _params.Layer,
                                            Background = _params.Layer.Name == XglGlobalVars.LAYER_BACKGROUND_NAME
                                        };
                                        newline.OnParamChanged += OnEventLineUpdateParams;

                                        // Listeners hear about the new segment before it is placed
                                        // in _elements and before the history entry is written.
                                        OnChangeLine?.Invoke(this, newline, ObjectOperations.Added);

                                        _elements.Add(newline);
                                        _history.Append(newline, ObjectOperations.Added, time);

                                        ForceRepaint(true);
                                        RTreeInit();
                                    }
                                }
                                Cursor = Cursors.Default;
                            }
                        }
                    }
                    break;
                case MouseButtonType.Down:
                    {
                        if (param.Mode.Value == EditPhase.Idle)
                        {
                            // A new chain starts only while no preview exists. When the preview is
                            // still present, Down just re-enters Phase1 and opens the input box.
                            if (_temporary.Count == 0)
                            {
                                vertex = CapturePoint(param.WorldPnt, param.Link, param.Mode);

                                _temporary.Clear();

                                var temp = new XglObject
                                {
                                    Mode = GLMode.GL_LINES,
                                    Marker = ElementsMarker.Temporary
                                };
                                temp.Append(vertex, _params.Layer.Color, 1f);
                                _temporary.Add(temp);

                                // The start vertex is given the layer colour at full alpha before
                                // the first segment is built from it.
                                vertex.Color = new XglColor(_params.Layer.Color, 1f);
                                // GroupOrder restarts at 0 for the first segment of a chain and is
                                // incremented after each use, so the next segment gets 1.
                                _group_order = 0;

                                var id = _elements.Count > 0 ? _elements.Max(i => i.ID) + 1 : 1;
                                var line = new XglLine(vertex, vertex, true)
                                {
                                    ID = id + 1,
                                    GroupId = _group_counter,
                                    GroupOrder = _group_order++,
                                    Layer = _params.Layer,
                                    Background = _params.Layer.Name == XglGlobalVars.LAYER_BACKGROUND_NAME
                                };
                                line.OnParamChanged += OnEventLineUpdateParams;

                                OnChangeLine?.Invoke(this, line, ObjectOperations.Added);

                                _elements.Add(line);
                                _history.Append(line, ObjectOperations.Added, time);

                                ForceRepaint(true);
                            }

                            Cursor = Cursors.Cross;
                            _modes.Update(param.Mode.Key, EditPhase.Phase1);
                            ShowInputBox("");
                        }
                    }
                    break;
                case MouseButtonType.Move:
                    {
                        if (param.Mode.Value == EditPhase.Phase2)
                        {
                            if (_temporary[0].Vertices.Count == 2)
                                _temporary[0].Vertices.RemoveAt(1);

                            if (_temporary[0].Vertices.Count == 1)
                            {
                                if (param.DrawHV)
                                {
                                    if (Math.Abs(_temporary[0].Vertices[0].X - param.WorldPnt.X) > Math.Abs(_temporary[0].Vertices[0].Y - param.WorldPnt.Y))
                                        param.WorldPnt.Y = _temporary[0].Vertices[0].Y;
                                    else
                                        param.WorldPnt.X = _temporary[0].Vertices[0].X;
                                }

                                _temporary[0].Append(param.WorldPnt, _params.Layer.Color, 1f);
                            }

                            if (_elements.Count == 0)
                            {
                                // With no line to extend, the tool modes are cleared before the
                                // exception so the control does not stay in a drawing phase.
                                _modes.Clear();
                                throw new Exception("DrawPolyline() No elements!");
                            }

                            var line = (XglLine)_elements[_elements.Count - 1];

                            // Length and angle are taken from the current segment's start to the
                            // possibly constrained cursor point and published through _vars.
                            double length = XglHelper.Distance2D(line.Ps, param.WorldPnt);
                            double angle = XglHelper.Angle(line.Ps, param.WorldPnt);

                            _vars.AddInfos(DrawingInfo.LineLength, length);
                            _vars.AddInfos(DrawingInfo.LineAngle1, angle);

                            for (var i = _temporary.Count - 1; i > 0; i--)
                                _temporary.RemoveAt(i);

                            // The dimension overlay is built as in the single-line tool: offset 2
                            // × frustum width / SIZE_FACTOR, extension lines at the segment angle
                            // plus 90, and a dimension line between the offset points.
                            var size = _scene.ViewPorts[ViewPortNames.CadScreen].Frustum.Size;
                            var nx = size.Width / XglGlobalVars.SIZE_FACTOR;
                            var n = 2f * nx;

                            var templine1 = new XglObject
                            {
                                Mode = GLMode.GL_LINES,
                                LineStipple = true,
                                Marker = ElementsMarker.Temporary
                            };

                            var pt1 = XglUtility.CloneEx<XglVertex>(_temporary[0].Vertices[0]);
                            var ang = XglHelper.Angle(pt1, _temporary[0].Vertices[1]) + 90f;
                            var pt2 = XglHelper.GetPointEx(pt1, ang, n);

                            templine1.Append(pt1, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
                            templine1.Append(pt2, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);

                            _temporary.Add(templine1);

                            var templine2 = new XglObject
                            {
                                Mode = GLMode.GL_LINES,
                                LineStipple = true,
                                Marker = ElementsMarker.Temporary
                            };

                            var pt3 = XglUtility.CloneEx<XglVertex>(_temporary[0].Vertices[1]);
                            var pt4 = XglHelper.GetPointEx(pt3, ang, n);

                            templine2.Append(pt3, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
                            templine2.Append(pt4, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);

                            _temporary.Add(templine2);

                            var templine3 = new XglObject
                            {
                                Mode = GLMode.GL_LINES,
                                LineStipple = true,
                                Marker = ElementsMarker.Temporary
                            };

                            templine3.Append(pt2, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
                            templine3.Append(pt4, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);

                            _temporary.Add(templine3);

                            var size2 = _mrk_size * 2f;
                            var mpt = XglHelper.MiddlePoint(pt2, pt4);

                            // The label shows the live segment length with two decimals, centred
                            // between pt2 and pt4.
                            var templist = XglHelper.DrawString(new XglStringParameters(length.ToString("0.00"), mpt, size2, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f), out var dmin);

                            foreach (var t in templist)
                            {
                                // Glyph vertices are replaced with CloneEx results, and objects
                                // that have vertices are marked Temporary so they are treated as
                                // preview geometry.
                                for (var j = 0; j < t.Vertices.Count; j++)
                                {
                                    t.Vertices[j] = XglUtility.CloneEx<XglVertex>(t.Vertices[j]);
                                    t.Marker = ElementsMarker.Temporary;
                                }
                            }

                            _temporary.AddRange(templist);
                        }
                    }
                    break;
            }
        }
    }
}
