/*
 * Turns the control's drawing elements into OpenGL buffers and renders them. Draw fills a static
 * and a dynamic buffer of the shared _scene, with different contents in Cad and Viewer modes. It
 * then computes a pivot from the visible volume, advances any automatic rotation and calls
 * scene.Draw with the shared _params, _modes and _mouse. ExtractGeometriesFromElements, which Draw
 * calls for the active viewport, builds the geometry. It packs plain lines and multi-source
 * markers into shared GL_LINES batches, and makes separate objects for arrows, text, vertical rods
 * and 3D shapes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using XglLibrary.Classes;
using XglLibrary.Classes.ArcBall;
using XglLibrary.Classes.GraphicElements.Charset;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Classes.Scenes;
using SharpGL;
using XglLibrary.Classes.General;

namespace XglLibrary.Controls
{
    public partial class XglDrawBox : XtraUserControl
    {
        #region Private Methods

        /// <summary>
        /// Draws the 3D scene 
        /// </summary>
        private void Draw()
        {
            // Without an OpenGL context or a scene nothing can be built or drawn, so the whole
            // pass is skipped.
            if (_gclCurrent.OpenGL == null) return;
            if (_scene == null) return;
            bool Update = false;
            _gclCurrent.FrameRate = _params.FrameRate;

            // volume_size starts null, so the block further down always computes it from the
            // current elements or background.
            XglVolumeSize volume_size = null;
            SetMarkerSize();
            // Because this is always true, the Cad branch rebuilds the static buffer on every
            // call.
            bool refresh_geometries = true;
            _prev_refresh_geometries = refresh_geometries;

            if (_view_mode == ViewMode.Cad)
            {
                if (refresh_geometries)
                {
                    // Static buffer order is lines, normals, line markers, rods, arrows, notes,
                    // shapes, grid, axes, then background; batched line objects with no vertices
                    // are left out.
                    List<XglObject> static_scene = new List<XglObject>();
                    XglObject lines, normals, other;
                    List<XglObject> rods, arrows, notes, shapes;
                    ExtractGeometriesFromElements(ViewPortNames.CadScreen, out lines, out normals, out other, out rods,
                        out arrows, out notes, out shapes);

                    if (lines.Vertices.Count > 0) static_scene.Add(lines);
                    if (normals.Vertices.Count > 0) static_scene.Add(normals);
                    if (other.Vertices.Count > 0) static_scene.Add(other);
                    if (rods.Count > 0) static_scene.AddRange(rods);
                    if (arrows.Count > 0) static_scene.AddRange(arrows);
                    if (notes.Count > 0) static_scene.AddRange(notes);
                    if (shapes.Count > 0) static_scene.AddRange(shapes);

                    // The grid is only added when the XY plane is enabled and ShowGrid is on, and
                    // only its elements marked Grid are taken.
                    if (_grid != null && _grid.EnableXY && _params.ShowGrid)
                    {
                        List<XglObject> grid_elements = _grid.XY.Where(i => i.Marker == ElementsMarker.Grid).ToList();
                        foreach (var element in grid_elements) static_scene.Add(element);
                    }

                    if (_axes != null && _params.ShowAxis)
                        static_scene.AddRange(_axes.Elements);

                    static_scene.AddRange(_background);
                    _scene.Initialize(static_scene, _params, XglDestBuffer.Static);
                }
                // The result of marking selected lines decides later whether ForceRepaint is
                // called with true or false.
                Update = MarkSelectedLine(
                    _elements.Where(i => i.Selected && i.GetType() == typeof(XglLine)).Cast<XglLine>().ToList(),
                    ViewPortNames.CadScreen);
                MarkHoveredLine(_vars.Hovered, ViewPortNames.CadScreen);

                // The dynamic buffer holds markers, the cursor and temporary items, and it is
                // rebuilt on every Cad call.
                List<XglObject> dynamic_scene = new List<XglObject>();
                if (_markers.Count > 0)
                    dynamic_scene.AddRange(_markers);
                // InitCursor runs before the cursor's elements are read, so the cursor is rebuilt
                // each time it is shown.
                if (CursonIn && _params.ShowCursor)
                {
                    InitCursor();
                    dynamic_scene.AddRange(_cursor.Elements);
                }

                foreach (var item in _temporary)
                {
                    // Temporary items whose mode is GLMode.None are not drawn.
                    if (item.Mode != GLMode.None)
                        dynamic_scene.Add(item);
                }

                _scene.Initialize(dynamic_scene, _params, XglDestBuffer.Dynamic);
            }
            else if (_view_mode == ViewMode.Viewer && refresh_geometries)
            {
                // Takes the first background object marked as an area-calculation shield or area
                // calculation.
                XglObject area_iso = _background.FirstOrDefault(i =>
                    i.Marker == ElementsMarker.AreaCalcShield || i.Marker == ElementsMarker.AreaCalc);

                if (area_iso != null)
                {
                    // Only the first vertex's alpha is compared. When it differs from the
                    // configured AreaCalcAlpha, every vertex is rewritten, so later calls skip the
                    // loop.
                    if (area_iso.Vertices.Count > 0 && area_iso.Vertices[0].Color.A != _params.Viewer.AreaCalcAlpha)
                    {
                        foreach (var item in area_iso.Vertices)
                            item.Color.A = _params.Viewer.AreaCalcAlpha;
                    }

                    // The background static buffer is reloaded only while no automatic or mouse
                    // rotation mode is active.
                    if (!_modes.Exists(EditMode.AutoRotX) && !_modes.Exists(EditMode.AutoRotY) &&
                       !_modes.Exists(EditMode.AutoRotZ) && !_modes.Exists(EditMode.MouseRotX) &&
                       !_modes.Exists(EditMode.MouseRotY) && !_modes.Exists(EditMode.MouseRotZ))
                        _scene.Initialize(_background, _params, XglDestBuffer.Static);

                }

                XglObject lines, normals, other;
                List<XglObject> rods, arrows, notes, shapes;
                // In Viewer mode only the batched lines and the markers reach the dynamic buffer.
                // The other extracted geometry is not added.
                ExtractGeometriesFromElements(ViewPortNames.ViewerScreen, out lines, out normals, out other, out rods,
                    out arrows, out notes, out shapes);
                MarkHoveredLine(_vars.Hovered, ViewPortNames.ViewerScreen);
                List<XglObject> dynamic_scene = new List<XglObject>();
                if (lines.Vertices.Count > 0) dynamic_scene.Add(lines);
                if (_markers.Count > 0)
                {
                    dynamic_scene.AddRange(_markers);
                }
                // The dynamic buffer is left untouched when there is nothing to put in it.
                if (dynamic_scene.Count > 0)
                    _scene.Initialize(dynamic_scene, _params, XglDestBuffer.Dynamic);
            }

            var scene = _scene;
            if (scene != null)
            {
                if (volume_size == null)
                {
                    // Viewer mode sizes the volume from the first background object, so
                    // _background must hold at least one object here.
                    if (_view_mode == ViewMode.Viewer)
                        volume_size = XglHelper.GetVolumeSize(_background[0].Vertices);
                    else
                    {
                        // Cad mode sizes the volume from visible XglLine elements on visible
                        // layers, leaving out elements marked Grid.
                        volume_size = XglHelper.GetVolumeSize(_elements.Where(i =>
                            i.Layer.Visible && i.GetType() == typeof(XglLine) && i.Visible).ToList(),
                            new List<ElementsMarker>() { ElementsMarker.Grid });
                    }
                }

                // The pivot is the volume's gravity center, or a default vertex when no volume is
                // available.
                XglVertex pivot_vertex = volume_size == null ? new XglVertex() : volume_size.GetGravityCenter(out var _);
                // Picks a ray through the middle of the control, using integer halves (an 801x600
                // control gives 400,300). The ray's start point becomes the screen center.
                XglLine mouse_vec = _scene.GetRayPickingVec(_gclCurrent.Width / 2, _gclCurrent.Height / 2,
                    ViewPortNames.CadScreen);

                XglPoints points = new XglPoints
                {
                    DrawCenter = pivot_vertex,
                    ScrCenter = new XglVertex(mouse_vec.Ps),
                    MousePos = _mouse.WorldPosition
                };

                // The control's Tag is copied to the scene only once, the first time the scene has
                // none.
                if (scene.Tag == null)
                    scene.Tag = Tag;

                _params.Transform.Center = pivot_vertex;

                // Each call adds the rotation step and wraps with % 360f: 359 + 2 gives 1. With a
                // negative step, -1 % 360 stays -1 because the remainder keeps the sign.
                if (_modes.Exists(EditMode.AutoRotX))
                    _params.Transform.R.X = (_params.Transform.R.X + _params.RotDirX) % 360f;
                if (_modes.Exists(EditMode.AutoRotY))
                    _params.Transform.R.Y = (_params.Transform.R.Y + _params.RotDirY) % 360f;
                if (_modes.Exists(EditMode.AutoRotZ))
                    _params.Transform.R.Z = (_params.Transform.R.Z + _params.RotDirZ) % 360f;

                scene.Draw(_params, _arc_ball, points, _modes, _mouse);
            }

            // Mouse rotation modes are cleared after one draw, so each mouse rotation applies to a
            // single pass.
            if (_modes.Exists(EditMode.MouseRotX) || _modes.Exists(EditMode.MouseRotY) ||
                _modes.Exists(EditMode.MouseRotZ))
            {
                _modes.Remove(EditMode.MouseRotX);
                _modes.Remove(EditMode.MouseRotY);
                _modes.Remove(EditMode.MouseRotZ);
            }

            // While ArcRotate is active, subscribers are told after each draw that the transform
            // parameters may have changed.
            if (_modes.Exists(EditMode.ArcRotate))
                OnUpdateParams?.Invoke(this, EventArgs.Empty);

            if (Update) { ForceRepaint(true); } else { ForceRepaint(false); }
            // On the first draw the view is centered on the computed volume, and the flag is
            // cleared so this happens once.
            if (_first_draw)
            {
                Centralize(volume_size);
                _first_draw = false;
            }
        }

        /// <summary>
        /// Extracts the geometries from the drawing elements
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="normals"></param>
        /// <param name="other"></param>
        /// <param name="rods"></param>
        /// <param name="arrows"></param>
        /// <param name="notes"></param>
        /// <param name="shapes"></param>
        private void ExtractGeometriesFromElements(ViewPortNames vp_name, out XglObject lines, out XglObject normals, out XglObject other, out List<XglObject> rods,
            out List<XglObject> arrows, out List<XglObject> notes, out List<XglObject> shapes)
        {
            // sides sets how many segments a multi-source line is split into. It is reset to 8 for
            // each element.
            int sides = 8;
            // lines, normals and other are single GL_LINES batches, so every segment adds its two
            // end vertices in order.
            lines = new XglObject(ElementsMarker.Lines)
            {
                Mode = GLMode.GL_LINES,
                ViewPort = vp_name
            };

            normals = new XglObject(ElementsMarker.NormalLine)
            {
                Mode = GLMode.GL_LINES,
                ViewPort = vp_name
            };

            rods = new List<XglObject>();
            arrows = new List<XglObject>();
            notes = new List<XglObject>();
            shapes = new List<XglObject>();

            other = new XglObject(ElementsMarker.LineMarkers)
            {
                Mode = GLMode.GL_LINES,
                ViewPort = vp_name
            };

            // Only elements that are visible and whose layer is visible produce geometry.
            var visible_elements = _elements.Where(i => i.Visible && i.Layer.Visible);
            foreach (var item in visible_elements)
            {
                sides = 8;
                if (item is XglLine ln)
                {

                    #region Colored Lines Block
                    // Hovered or selected lines are kept out of the plain batch, so they are not
                    // drawn here in their normal color.
                    if (!_vars.Hovered.Any(i => i.Item == ln) && !ln.Selected)
                    {
                        // The CAD screen colors lines by layer; the viewer uses the color stored
                        // on the start point.
                        Color color = vp_name == ViewPortNames.CadScreen
                            ? ln.Layer.Color
                            : ln.Ps.Color.GetColor(true);

                        lines.Vertices.Add(new XglVertex(ln.Ps.X, ln.Ps.Y, ln.Ps.Z, color));
                        lines.Vertices.Add(new XglVertex(ln.Pe.X, ln.Pe.Y, ln.Pe.Z, color));
                    }
                    #endregion
                    #region Multi Source Lines Block
                    if (ln.MultiSource)
                    {
                        // Short lines get fewer markers. With GridSnap 1, a length of 100 gives 2
                        // sides and one hexagon at the midpoint. A length of 300 gives 5 sides, so
                        // step 60 and hexagons at 60, 120, 180 and 240.
                        if (ln.Length < _params.GridSnap * 150)
                            sides = 2;
                        else if (ln.Length < _params.GridSnap * 400)
                            sides = 5;

                        Color color = ln.Layer.Color;
                        float step = (float)ln.Length / sides;
                        for (int i = 1; i < sides; i++)
                        {
                            // Each hexagon center lies step*i along the line's unit vector from
                            // its start point, so the end points themselves get no hexagon.
                            var ps = new XglVertex(ln.Ps.Vec3() + (XglHelper.UnitVector(ln).Vec3() * (step * i)));
                            var elements = XglHelper.DrawHexagonL(ps, _mrk_size, color);
                            other.Vertices.AddRange(elements);
                        }

                    }
                    #endregion
                    #region Arrows Block
                    if (_params.ShowArrows)
                    {
                        // Lines on the background layer get no arrow or note.
                        if (ln.Layer.Name != DefaultLayers.Background.ToString() && ln.Layer.Visible)
                        {
                            var color = ln.Layer.Color;
                            // The arrow starts two marker sizes short of the end and points at Pe:
                            // a length of 100 with marker size 5 places it at 90.
                            var len = (float)ln.Length - 2 * _mrk_size;
                            var arrow = XglHelper.DrawArrowT(new XglPoint3D(ln.Ps.Vec3() + XglHelper.UnitVector(ln).Vec3() * len),
                                ln.Pe, _mrk_size, color);
                            arrow.ViewPort = vp_name;
                            arrows.Add(arrow);

                            #region Arrow Note
                            var norm_vector = ln.NormVector();
                            var note_pos = XglHelper.MiddlePoint(ln).Vec3();
                            // Dividing by the magnitude makes the offset exactly 1.5 marker sizes
                            // from the midpoint along the line's normal.
                            var deltaPos = 1.5f * _mrk_size / XglHelper.magnitude(norm_vector) * norm_vector;
                            XglVertex notePos = new XglVertex(note_pos + deltaPos);
                            float fs = _params.FontSize;
                            // A line without a Tag gets an empty note.
                            XglStringParameters para = new XglStringParameters(ln.Tag ?? "", notePos, fs, color);

                            // Notes on vertical lines are turned -90 degrees about X.
                            if (ln.IsVertical)
                                para.XDeg = -90;
                            var glyphs = XglHelper.DrawString(para, out var strWidth);
                            foreach (var item1 in glyphs)
                            {
                                item1.ViewPort = vp_name;
                                foreach (var vertex in item1.Vertices)
                                {
                                    // Shifting every glyph vertex left by half the string width
                                    // centers the text on the note point.
                                    vertex.X -= (strWidth / 2);
                                }
                            }

                            notes.AddRange(glyphs);
                            #endregion

                        }
                    }
                    #endregion
                    #region IsVertical Rod Block
                    if (ln.IsVertical && _params.ShowVertical)
                    {
                        // Vertical lines get a filled square at their start point, its size capped
                        // at 10 even when the marker size is larger.
                        var rod = new XglObject(ElementsMarker.Rod)
                        {
                            Mode = GLMode.GL_TRIANGLES,
                            ViewPort = vp_name
                        };
                        var plCol = ln.Layer.Color;
                        rod.Vertices.AddRange(XglHelper.DrawSquare2T(ln.Ps, Math.Min(_mrk_size, 10), plCol));
                        rods.Add(rod);
                    }
                    #endregion
                }
                else if (item is XglNote note)
                {
                    // Free notes are drawn in red at their X and Y with Z fixed at 0. The string
                    // width is discarded, so the text starts at the position rather than centering
                    // on it.
                    var glyphs = XglHelper.DrawString(new XglStringParameters(note.Text,
                        new XglVertex(note.Position.X, note.Position.Y, 0), note.FontSize, Color.Red), out _);
                    foreach (var item1 in glyphs)
                    {
                        item1.ViewPort = vp_name;
                    }

                    notes.AddRange(glyphs);
                }
                else if (item is XglShape3D shape)
                {
                    if (_params.Show3DShapes && shape.Properties.Visible)
                    {
                        // Alpha is written into the shape's own geometry vertices: 0.6 while
                        // selected, 1 otherwise. The change therefore stays on the shape after
                        // this call.
                        if (shape.Selected)
                        {
                            foreach (var vertex in shape.Geometry.Vertices)
                            {
                                vertex.Color.A = .6f;
                            }
                        }
                        else
                        {
                            foreach (var vertex in shape.Geometry.Vertices)
                            {
                                vertex.Color.A = 1f;
                            }
                        }

                        shapes.Add(shape.Geometry);

                        // Edges are added unless the shape shows surfaces only; normal lines and
                        // the target sphere are added whenever they exist.
                        if (shape.Edges != null && shape.Properties.ShapeParts != ShapeParts.Surfaces)
                            shapes.Add(shape.Edges);
                        if (shape.NormalLines != null) shapes.Add(shape.NormalLines);
                        if (shape.TargetSphere != null) shapes.Add(shape.TargetSphere);
                    }

                }
            }
        }
        #endregion
    }
}
